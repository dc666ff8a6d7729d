using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Whether a character is active.
/// </summary>
public struct ECTCharacterActive : IComponentData
{
	public bool Value;
}
