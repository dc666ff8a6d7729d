using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The game time singleton: when the session started.
/// </summary>
public struct ECGameTime : IComponentData
{
	public float SessionStartTime;
}
