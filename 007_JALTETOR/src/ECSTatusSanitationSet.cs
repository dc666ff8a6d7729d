using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The sanitation status effect a character carries.
/// </summary>
public struct ECSTatusSanitationSet : IComponentData
{
	public SanitationEffectStatusData Value;
}
