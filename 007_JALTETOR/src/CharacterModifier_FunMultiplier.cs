/*
 * Modifier that shifts a character's XpMultiplier by the serialized _modifier. Apply adds the
 * amount and Remove subtracts the same amount, so an Apply/Remove pair cancels out. GetHUDDisplay
 * returns false, and ApplyConstant does nothing per tick.
 */
using System;
using Unity.Entities;
using BELLENO.Core.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Scripting;

namespace JALTETOR;

[Serializable]
[Preserve]
public class CharacterModifier_FunMultiplier : CharacterModifier
{
	[SerializeField]
	private float _modifier;

	public override bool GetHUDDisplay(ref string name, ref AssetReferenceAtlasedSprite icon)
	{
		return false;
	}

	public override void ApplyConstant(Entity entity, float deltaTime, EntityCommandBuffer? commandBuffer, Entity interactor)
	{
	}

	public override void Apply(CharacterInstance character)
	{
		// The ref local writes straight into the component, so the change persists. Example: 1.0 +
		// 0.25 gives 1.25.
		if (character.Entity.TryGetComponentRW<ECCharacterAttributes>(out var component))
		{
			ref ECCharacterAttributes valueRW = ref component.ValueRW;
			valueRW.XpMultiplier += _modifier;
		}
	}

	public override void Remove(CharacterInstance character)
	{
		// The same amount is subtracted, so 1.25 - 0.25 returns the multiplier to 1.0.
		if (character.Entity.HasComponent<ECCharacterAttributes>())
		{
			ref ECCharacterAttributes valueRW = ref character.Entity.GetComponentRW<ECCharacterAttributes>().ValueRW;
			valueRW.XpMultiplier -= _modifier;
		}
	}
}
