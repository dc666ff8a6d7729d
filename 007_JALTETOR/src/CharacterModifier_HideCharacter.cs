/*
 * Serializable modifier with a public Multiplier field. Its ApplyConstant, Apply and Remove
 * overrides have empty bodies, so this class never reads Multiplier.
 */
using System;
using Unity.Entities;
using UnityEngine.Scripting;

namespace JALTETOR;

[Serializable]
[Preserve]
public class CharacterModifier_HideCharacter : CharacterModifier
{
	public float Multiplier;

	public override void ApplyConstant(Entity entity, float deltaTime, EntityCommandBuffer? commandBuffer, Entity interactor)
	{
	}

	public override void Apply(CharacterInstance character)
	{
	}

	public override void Remove(CharacterInstance character)
	{
	}
}
