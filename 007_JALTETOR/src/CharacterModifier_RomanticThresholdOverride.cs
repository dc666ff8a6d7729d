/*
 * Carries a serialized float threshold for a character modifier, which no property exposes, so it
 * is set only through serialized data. GetHUDDisplay returns false with its ref arguments
 * unchanged, and the three lifecycle overrides do nothing.
 */
using System;
using UnityEngine;
using Unity.Entities;
using I2.Loc;
using BELLENO.Core;
using UnityEngine.AddressableAssets;
using JALTETOR;

namespace JALTETOR
{
	[Serializable]
	public class CharacterModifier_RomanticThresholdOverride : CharacterModifier
	{
		[SerializeField]
		private float _threshold;

		public override bool GetHUDDisplay(ref string name, ref AssetReferenceAtlasedSprite icon)
		{
			return default;
		}

		public override void Apply(CharacterInstance character)
		{
		}

		public override void ApplyConstant(Entity entity, float deltaTime, EntityCommandBuffer? commandBuffer, Entity interactor)
		{
		}

		public override void Remove(CharacterInstance character)
		{
		}
	}
}
