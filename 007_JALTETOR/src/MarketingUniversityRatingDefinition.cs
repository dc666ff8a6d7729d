/*
 * A marketing definition with serialized tuning for a skill multiplier and a decay time, icons, a
 * localized reward label, and a lite definition reached through a key. Each campaign's state lives
 * in a Report holding a float Boost and an ECS Entity. The definition creates these reports,
 * applies them to a room with a skill value, reads text from them and destroys them. A report
 * persists only its Boost, through its SaveData class.
 */
using System;
using System.Collections.Generic;
using Steamworks;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceProviders;

namespace JALTETOR
{
	public class MarketingUniversityRatingDefinition : MarketingDefinition, IHasLiteDefinition, IValidateData
	{
		public override LocalisedString DisplayName
		{
			get
			{
				return default(LocalisedString);
			}
		}

		public override AssetReferenceAtlasedSprite Icon
		{
			get
			{
				return null;
			}
		}

		public override void Apply(RoomInstance roomInstance, float skill, MarketingDefinition.IReport reportIn)
		{
		}

		public override MarketingDefinition.IReport CreateReport()
		{
			return null;
		}

		public override void DestroyReport(MarketingDefinition.IReport reportIn)
		{
		}

		public override string GetReportText(MarketingDefinition.IReport reportIn)
		{
			return null;
		}

		public override string GetReportProgressText(MarketingDefinition.IReport reportIn)
		{
			return null;
		}

		public override List<MarketingDefinition.MarketingReward> GetRewards()
		{
			return null;
		}

		public override void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
		{
		}

		/// <summary>
		/// Because this is an explicit interface implementation, it can only be called through an
		/// IHasLiteDefinition reference.
		/// </summary>
		string IHasLiteDefinition.GetLiteDefinitionKey()
		{
			return null;
		}

		[SerializeField]
		private MarketingLiteDefinition _liteDefinition;

		[SerializeField]
		private float _skillMultiplier;

		[SerializeField]
		private float _decayTimeInSeconds;

		[SerializeField]
		private Sprite _icon;

		[SerializeField]
		public Sprite _iconReward;

		[SerializeField]
		public AssetReferenceAtlasedSprite _iconRewardReference;

		[SerializeField]
		private LocalisedString _locReward;

		public class Report : MarketingDefinition.IReport
		{
			public void Reset()
			{
			}

			public MarketingDefinition.IReport.ISaveData Save()
			{
				return null;
			}

			public void Load(MarketingDefinition.IReport.ISaveData saveData)
			{
			}

			public float Boost;

			public Entity Entity;

			/// <summary>
			/// SaveData carries only Boost; the report's Entity field is not part of it.
			/// </summary>
			[Serializable]
			public class SaveData : MarketingDefinition.IReport.ISaveData
			{
				public float Boost;
			}
		}
	}
}
