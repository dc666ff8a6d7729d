/*
 * Status effects grouped by how a relationship ends; the relationships config keeps platonic and
 * romantic sets.
 */
using System;

namespace JALTETOR;

[Serializable]
public class RelationshipEndEffects
{
	// Fields
	public CharacterStatusEffectBaseDefinition[] Graduated; // 0x10
	public CharacterStatusEffectBaseDefinition[] Failed; // 0x18
	public CharacterStatusEffectBaseDefinition[] DroppedOut; // 0x20
	public CharacterStatusEffectBaseDefinition[] Expelled; // 0x28
}
