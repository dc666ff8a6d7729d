/*
 * Carries a serialized array of RoomPreference entries for a character modifier. It overrides
 * Apply, Remove and ApplyConstant with empty bodies and keeps the base GetHUDDisplay.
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
	public class CharacterModifier_RoomPreference : CharacterModifier
	{
		[SerializeField]
		private RoomPreference[] _rooms;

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
