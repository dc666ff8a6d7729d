using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// What a sanitation treatment point emits; a TypeMask of -1 treats every type.
/// </summary>
public struct EDBSanitationTreatmentPointsEmitter : IBufferElementData
{
	public int TypeMask;
}
