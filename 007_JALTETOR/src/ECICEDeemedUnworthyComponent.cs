using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Marks the staff member whose break made another deemed unworthy.
/// </summary>
public struct ECICEDeemedUnworthyComponent : IComponentData
{
	public Entity triggeredBy;
}
