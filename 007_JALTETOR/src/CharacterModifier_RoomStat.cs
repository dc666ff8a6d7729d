/*
 * Carries one serialized ERoomStat choice for a character modifier. Apply, Remove and
 * ApplyConstant are overridden with empty bodies, and the HUD query falls through to the base
 * class.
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
	public class CharacterModifier_RoomStat : CharacterModifier
	{
		[SerializeField]
		private ERoomStat _stat;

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
