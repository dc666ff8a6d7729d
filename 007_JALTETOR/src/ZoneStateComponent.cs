using Unity.Entities;

namespace JALTETOR;

public struct ZoneStateComponent : IComponentData
{
	public EZoneState ZoneState;
}
