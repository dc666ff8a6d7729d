/*
 * Serializable, preserved modifier with no fields. Its ApplyConstant, Apply and Remove overrides
 * all have empty bodies and change nothing.
 */
using System;
using Unity.Entities;
using UnityEngine.Scripting;

namespace JALTETOR;

[Serializable]
[Preserve]
public class CharacterModifier_HideStatusIcons : CharacterModifier
{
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
