/*
 * Closes the generic attribute-modifier system over ECCharacterModifier_Happiness, adding no
 * members.
 */
using Unity.Entities;

namespace JALTETOR;

public class ESCharacterModifierHappiness : ESCharacterModifier_Attribute<ECCharacterModifier_Happiness>
{
}
