using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The sanitation treatment an entity emits.
/// </summary>
public struct ECSanitationTreatmentPointsData : IComponentData
{
	public EDBSanitationTreatmentPointsEmitter Value;
}
