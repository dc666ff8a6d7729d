/*
 * Carries a serialized float modifier for a character modifier and exposes it read-only through
 * Modifier. GetHUDDisplay returns false, leaving name and icon untouched, and ApplyConstant, Apply
 * and Remove do nothing.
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
	public class CharacterModifier_TargetHappiness : CharacterModifier
	{
		[SerializeField]
		private float _modifier;

		/// <summary>
		/// There is no setter, so the value changes only through serialized data.
		/// </summary>
		public float Modifier
		{
			get
			{
				return _modifier;
			}
		}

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
