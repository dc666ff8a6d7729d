/*
 * Health attribute modifier: reports EAttribute.Health and binds it to the
 * ECCharacterModifier_Health component type.
 */
using System;
using Unity.Entities;
using UnityEngine.Scripting;

namespace JALTETOR;

[Serializable]
[Preserve]
public class CharacterModifier_Health : CharacterModifier_Attribute<ECCharacterModifier_Health>
{
	public override EAttribute Type => EAttribute.Health;
}
