/*
 * Closes the generic attribute-modifier system over ECCharacterModifier_Hygiene, adding no
 * members.
 */
using Unity.Entities;

namespace JALTETOR;

public class ESCharacterModifierHygiene : ESCharacterModifier_Attribute<ECCharacterModifier_Hygiene>
{
}
