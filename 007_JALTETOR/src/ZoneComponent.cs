using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR;

/// <summary>
/// A zone of the map: its entity and centre.
/// </summary>
public struct ZoneComponent : IComponentData
{
	public Entity Entity;

	public float3 Position;
}
