/*
 * A buff reward whose only effect on Apply and Unapply is a HUD message. When display is on, an
 * AddThisRewardEvent is sent to all clients carrying the type name, an icon picked from the buff
 * type, a title and the localised description. The title comes from a recovery session and
 * treatment room when an illness type is set, and otherwise from the description's localisation
 * data.
 */
using BELLENO.Core.Localisation;
using BELLENO.Core.Utils;
using BELLENO.Game;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class RewardBuff : IReward
	{
		[SerializeField]
		private bool _displayInHUD = true;

		public EBuffType BuffType;

		public float BuffPercentAmount;

		public float BuffDurationDays;

		public LocalisedString Description;

		/// <summary>
		/// -1 means unset. GetDisplayText switches to the recovery-session title only when
		/// IllnessType is above -1, and then uses this value both for the session lookup and as an
		/// index into the room type list.
		/// </summary>
		public int TreatmentRoomType = -1;

		public int IllnessType = -1;

		public bool DisplayInHUD => _displayInHUD;

		public AssetReferenceAtlasedSprite Icon => GetIcon();

		public string DisplayText => GetDisplayText();

		public string TypeText => "Buff";

		public bool Apply(Entity giver, Metagame metagame, bool showUnlockNotification = true)
		{
			ApplyReward(bApply: true);
			return true;
		}

		public void Unapply(Entity taker, Metagame metagame)
		{
			ApplyReward(bApply: false);
		}

		private void ApplyReward(bool bApply)
		{
			// With the HUD flag off, neither Apply nor Unapply has any effect, though Apply still
			// returns true.
			if (DisplayInHUD)
			{
				string name = base.GetType().Name;
				AddThisRewardEvent addThisRewardEvent = new AddThisRewardEvent();
				AddThisRewardEvent addThisRewardEvent2 = addThisRewardEvent;
				addThisRewardEvent2.Name = name;
				addThisRewardEvent2.RewardIcon = GetIcon();
				addThisRewardEvent2.Title = GetDisplayText();
				addThisRewardEvent2.Description = Description.GetLocalisedString();
				// 0 marks an added reward and -1 a removed one, so the event tells Apply apart
				// from Unapply.
				addThisRewardEvent2.displayType = ((!bApply) ? (-1) : 0);
				PlatformServices.GetAPI().MessageAllClients(addThisRewardEvent2);
			}
		}

		private int GetBuffTargetID()
		{
			return BuffType switch
			{
				EBuffType.ChemicalUsageRate => 1, 
				EBuffType.NoResearchingFromAllConsumptions => 12, 
				_ => 0, 
			};
		}

		public AssetReferenceAtlasedSprite GetIcon()
		{
			// Several buff types share one trait slice icon, and any type not listed gets the
			// generic boost icon.
			return BuffType switch
			{
				EBuffType.CaffeineReductionRate => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName("ReceivedCaffeineReductionRateBuff"), 
				EBuffType.ChemicalUsageRate => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName("ReceivedChemicalCapacityIncreaseBuff"), 
				EBuffType.CuriosityApproachMotivationIncreaseRate => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName(IconNames.curiositySliceIcon), 
				EBuffType.CuriosityNoiseBoostRate => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName(IconNames.curiositySliceIcon), 
				EBuffType.ExtroversionApproachMotivationIncreaseRate => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName(IconNames.extroversionSliceIcon), 
				EBuffType.ExtroversionChatProximityIncreaseRate => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName(IconNames.extroversionSliceIcon), 
				EBuffType.ConformityApproachMotivationIncreaseRate => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName(IconNames.conformitySliceIcon), 
				EBuffType.ConformityGroupingProximityIncreaseRate => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName(IconNames.conformitySliceIcon), 
				EBuffType.GenuinenessApproachMotivationIncreaseRate => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName(IconNames.genuinenessSliceIcon), 
				EBuffType.GenuinenessSlownessGracePeriodIncreaseRate => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName(IconNames.genuinenessSliceIcon), 
				EBuffType.CleanlinessApproachMotivationIncreaseRate => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName(IconNames.cleanlinessSliceIcon), 
				EBuffType.CleanlinessBinProximityIncreaseRate => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName(IconNames.cleanlinessSliceIcon), 
				EBuffType.VampireIncreaseRate => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName("DraculaEvil"), 
				EBuffType.ReceivedVampiricEffectIncreaseRate => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName("DraculaEvil"), 
				EBuffType.NavigationNoiseTolerance => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName("Navigation"), 
				_ => BELLENO.Core.Utils.Icons.SharedAtlas.GetIconByName(IconNames.uiBoost), 
			};
		}

		private string GetDisplayText()
		{
			if (IllnessType > -1)
			{
				RecoverySessionDefinition sessionDef = StateModifierDefinitionDatabase.GetSessionDef(IllnessType, TreatmentRoomType);
				return UnityEngine.Object.Instantiate(Definitions.GetDefaultTreatmentRoomTypesDatabase().AllRoomTypesList[TreatmentRoomType]).Name.GetLocalisedString() + ": " + sessionDef.Name.GetLocalisedString();
			}
			// Only the term key and the display string are kept from the localisation lookup.
			LocalisationUtils.TryGetText(Description, out var _, out var key, out var _, out var displayString, out var _);
			if (!Constants.IsFinalBuild)
			{
				// Outside final builds, a key that does not start with % is shown raw inside a
				// size-14 tag, while a key starting with % goes through normal localisation.
				return (!key.StartsWith("%")) ? ("<size=14>" + key.ToString() + "</size>") : Description.GetLocalisedString();
			}
			// Final builds show the reported display string, or the fixed English text when that
			// string is null.
			return displayString ?? "Reward Description";
		}
	}
}
