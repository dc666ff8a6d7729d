/*
 * Carries a serialized float amount for a character modifier. GetHUDDisplay returns false and
 * leaves its ref name and icon as passed, and Remove, Apply and ApplyConstant return without doing
 * anything.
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
	public class CharacterModifier_RelationshipNeed : CharacterModifier
	{
		[SerializeField]
		private float _amount;

		public override bool GetHUDDisplay(ref string name, ref AssetReferenceAtlasedSprite icon)
		{
			return default;
		}

		public override void Remove(CharacterInstance character)
		{
		}

		public override void Apply(CharacterInstance character)
		{
		}

		public override void ApplyConstant(Entity entity, float deltaTime, EntityCommandBuffer? commandBuffer, Entity interactor)
		{
		}
	}
}
