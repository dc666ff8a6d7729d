/*
 * Hygiene attribute modifier: reports EAttribute.Hygiene and binds it to the
 * ECCharacterModifier_Hygiene component type.
 */
using System;
using Unity.Entities;
using UnityEngine.Scripting;

namespace JALTETOR;

[Serializable]
[Preserve]
public class CharacterModifier_Hygiene : CharacterModifier_Attribute<ECCharacterModifier_Hygiene>
{
	public override EAttribute Type => EAttribute.Hygiene;
}
