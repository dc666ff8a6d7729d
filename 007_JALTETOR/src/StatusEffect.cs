using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// One status effect on a character's state entity: what it is, who applied it, how long it has left
/// and whether it shows in the UI.
/// </summary>
public struct StatusEffect : IBufferElementData
{
	public CharacterStatusEffectBaseDefinition Definition;
	public Entity Applier;
	public float Duration;
	public bool IsVisible;
}
