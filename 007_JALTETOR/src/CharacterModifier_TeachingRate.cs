/*
 * Exposes Multiplier as a public field, so any caller can write it directly rather than only
 * through serialized data. GetHUDDisplay returns false, and the lifecycle overrides are empty.
 */
using System;
using Unity.Entities;
using I2.Loc;
using BELLENO.Core;
using UnityEngine.AddressableAssets;
using JALTETOR;

namespace JALTETOR
{
	[Serializable]
	public class CharacterModifier_TeachingRate : CharacterModifier
	{
		public float Multiplier;

		public override bool GetHUDDisplay(ref string name, ref AssetReferenceAtlasedSprite icon)
		{
			return default;
		}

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
}
