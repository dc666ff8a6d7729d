/*
 * Fun attribute modifier: reports EAttribute.Fun and binds it to the ECCharacterModifier_Fun
 * component type.
 */
using System;
using Unity.Entities;
using UnityEngine.Scripting;

namespace JALTETOR;

[Serializable]
[Preserve]
public class CharacterModifier_Fun : CharacterModifier_Attribute<ECCharacterModifier_Fun>
{
	public override EAttribute Type => EAttribute.Fun;
}
