/*
 * Closes the generic attribute-modifier system over ECCharacterModifier_Fun, adding no members.
 */
using Unity.Entities;

namespace JALTETOR;

public class ESCharacterModifierFun : ESCharacterModifier_Attribute<ECCharacterModifier_Fun>
{
}
