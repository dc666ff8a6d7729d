/*
 * Food attribute modifier: reports EAttribute.Food and binds it to the ECCharacterModifier_Food
 * component type.
 */
using System;
using Unity.Entities;
using UnityEngine.Scripting;

namespace JALTETOR;

[Serializable]
[Preserve]
public class CharacterModifier_Food : CharacterModifier_Attribute<ECCharacterModifier_Food>
{
	public override EAttribute Type => EAttribute.Food;
}
