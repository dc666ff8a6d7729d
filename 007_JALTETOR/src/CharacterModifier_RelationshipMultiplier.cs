/*
 * Holds a serialized float multiplier and an ERelationType for a character modifier and exposes
 * both as read-only properties. GetHUDDisplay returns false, and Apply, ApplyConstant and Remove
 * have empty bodies.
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
	public class CharacterModifier_RelationshipMultiplier : CharacterModifier
	{
		[SerializeField]
		private float _multiplier;

		[SerializeField]
		private ERelationType _relationType;

		/// <summary>
		/// Read-only: the value can change only through serialized data.
		/// </summary>
		public float Multiplier
		{
			get
			{
				return _multiplier;
			}
		}

		public ERelationType RelationType
		{
			get
			{
				return _relationType;
			}
		}

		/// <summary>
		/// Returns false and leaves name and icon exactly as the caller passed them.
		/// </summary>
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
