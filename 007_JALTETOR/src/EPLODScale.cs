using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Level-of-detail scale of a presentation entity.
/// </summary>
public struct EPLODScale : IComponentData
{
	public float Value;
}
