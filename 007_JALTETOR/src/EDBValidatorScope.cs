using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Buffer element naming a validator of an interaction that applies within a scope, by its type.
/// </summary>
public struct EDBValidatorScope : IBufferElementData
{
	public EGameItemValidatorType Type;
}
