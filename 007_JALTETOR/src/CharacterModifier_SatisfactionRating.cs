/*
 * Carries a serialized float modifier for a character modifier. ApplyConstant, Apply and Remove
 * have empty bodies, so attaching or removing it changes no character or entity state here.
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
	public class CharacterModifier_SatisfactionRating : CharacterModifier
	{
		[SerializeField]
		private float _modifier;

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
