/*
 * Happiness attribute modifier: reports EAttribute.Happiness and binds it to the
 * ECCharacterModifier_Happiness component type.
 */
using System;
using Unity.Entities;
using UnityEngine.Scripting;

namespace JALTETOR;

[Serializable]
[Preserve]
public class CharacterModifier_Happiness : CharacterModifier_Attribute<ECCharacterModifier_Happiness>
{
	public override EAttribute Type => EAttribute.Happiness;
}
