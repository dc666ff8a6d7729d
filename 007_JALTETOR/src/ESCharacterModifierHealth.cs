/*
 * Closes the generic attribute-modifier system over ECCharacterModifier_Health, adding no members.
 */
using Unity.Entities;

namespace JALTETOR;

public class ESCharacterModifierHealth : ESCharacterModifier_Attribute<ECCharacterModifier_Health>
{
}
