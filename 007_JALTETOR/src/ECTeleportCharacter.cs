using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR;

/// <summary>
/// A character being teleported: where to, where it is now, and the times of the height and destination offsets.
/// </summary>
public struct ECTeleportCharacter : IComponentData
{
	public float3 Destination;

	public float DestinationOffsetTime;

	public float HeightOffsetTime;

	public float3 Location;
}
