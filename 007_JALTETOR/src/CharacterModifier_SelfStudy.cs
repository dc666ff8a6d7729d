/*
 * Carries a serialized float amount for a character modifier. Apply, Remove and ApplyConstant are
 * empty overrides, and GetHUDDisplay is inherited from CharacterModifier unchanged.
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
	public class CharacterModifier_SelfStudy : CharacterModifier
	{
		[SerializeField]
		private float _amount;

		public override void Apply(CharacterInstance character)
		{
		}

		public override void Remove(CharacterInstance character)
		{
		}

		public override void ApplyConstant(Entity entity, float deltaTime, EntityCommandBuffer? commandBuffer, Entity interactor)
		{
		}
	}
}
