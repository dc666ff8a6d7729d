/*
 * Closes the generic attribute-modifier system over ECCharacterModifier_Food, adding no members.
 */
using Unity.Entities;

namespace JALTETOR;

public class ESCharacterModifierFood : ESCharacterModifier_Attribute<ECCharacterModifier_Food>
{
}
