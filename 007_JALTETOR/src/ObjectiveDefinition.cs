/*
 * Defines one objective as a Unity asset: a localised name and description, HUD and dismissal
 * flags, reward containers for abandoning, failing and completing, sub-goals with the flags that
 * end the objective, and tooltip, notification, target and source settings. DisplayName and
 * GetDescriptionString both ask LocalisationUtils.TryGetText to classify a localised string. They
 * return the translation when one is found, and otherwise format a fallback key and wrap it in a
 * missing-data tag that names the asset. GetRewardsString turns a reward array into one localised
 * line. The validation members satisfy IValidateData and do nothing here.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	public class ObjectiveDefinition : ScriptableObjectWithID, IValidateData
	{
		public LocalisedString Name;

		public LocalisedString Description;

		public bool DisplayOnHUD;

		public bool CanBeDismissed;

		public bool AlwaysShowUnpin;

		public ObjectiveType ObjectiveTypeOverride;

		public ObjectiveView PrefabObjectiveView;

		[SerializeReference]
		public RewardContainer AbandonRewards;

		[SerializeReference]
		public RewardContainer FailRewards;

		[SerializeReference]
		public RewardContainer CompletionRewards;

		public int Graph;

		public bool EndGraphWhenObjectiveFinishes;

		/// <summary>
		/// Serialised by reference so the list can hold subclasses of SubGoalDefinition. It is
		/// private, but GetSubGoals returns this same list instance, so a caller that changes the
		/// list changes the definition.
		/// </summary>
		[SerializeReference]
		private List<SubGoalDefinition> SubGoals;

		[SerializeField]
		public WeightedRandomSubGoal WeightedRandomSubGoal;

		public bool StartSubGoalsAutomatically;

		public bool CompleteOnAllSubGoalsSuccess;

		public bool CompleteOnOneSubGoalsSuccess;

		public bool CompleteWhenObjectiveUIVisible;

		public bool FailOnOneSubGoalFail;

		public bool ShowRewardsInTooltip;

		public ObjectiveTooltipFetcher TooltipFetcher;

		public ObjectiveSuccessNotification SuccessNotification;

		public List<ObjectiveTarget> Targets = new List<ObjectiveTarget>();

		public ObjectiveSource Source;

		public bool HasSource() => Source != null;

		/// <summary>
		/// The city task this objective sets.
		/// </summary>
		public TaskDefinition Task;

		/// <summary>
		/// The number a serial key holds; -1 when it holds none.
		/// </summary>
		public static int ParseSerialKey(string serialKey) => int.TryParse(serialKey, out int key) ? key : -1;

		/// <summary>
		/// Rewardable when it has a container for at least one way of ending.
		/// </summary>
		public bool IsRewardable => AbandonRewards != null || FailRewards != null || CompletionRewards != null;

		/// <summary>
		/// A new table over this definition is built on every read of the property.
		/// </summary>
		public ObjectiveRewardTable RewardTable => new ObjectiveRewardTable(this);

		public string DisplayName
		{
			get
			{
				string originalContent;
				string term;
				string owner;
				string displayString;
				string translation;
				string key;
				object[] formatArgs;
				// TryGetText sorts Name into a category. A null or empty string falls back to a
				// key built from the asset name under the objective-names category. A lookup error
				// uses the reported display string as the key. Any other category returns the
				// translation directly.
				switch (LocalisationUtils.TryGetText(Name, out originalContent, out term, out owner, out displayString, out translation))
				{
				case LocalisationUtils.StringSourceCategory.Null:
				case LocalisationUtils.StringSourceCategory.EmptyContent:
					key = LocalisationUtils.GetFullTermKey(base.name, TermCategories.OBJECTIVES_NAMES);
					formatArgs = new object[2] { owner, term };
					break;
				case LocalisationUtils.StringSourceCategory.ErrorSource:
				case LocalisationUtils.StringSourceCategory.ErrorTermNotFound:
				case LocalisationUtils.StringSourceCategory.ErrorTermNotTranslated:
					key = displayString;
					formatArgs = new object[2] { owner, term };
					break;
				default:
					return translation;
				}
				// Only the fallback cases reach here: the chosen key is formatted with owner and
				// term as arguments and no parameter substitution, then wrapped with the asset
				// name, key, owner and term.
				return LocalisationUtils.WrapInMissingDataTag(I2.Loc.ScriptLocalization.Format(key, formatArgs, parameters: false), base.name, key, owner, term);
			}
		}

		protected virtual bool UseDefaultRewards => true;

		public ObjectiveDefinition()
		{
		}

		/// <summary>
		/// A definition for an objective's entity, as the end-objective task requests it; the
		/// entity carries no definition data, so it starts empty.
		/// </summary>
		public ObjectiveDefinition(Unity.Entities.Entity objective, Unity.Entities.EntityManager entityManager)
		{
		}

		public override string ToString()
		{
			return DisplayName;
		}

		public List<SubGoalDefinition> GetSubGoals()
		{
			return SubGoals;
		}

		public string GetRewardsString(IReward[] rewards)
		{
			// Null or empty input yields null rather than an empty string, so callers must handle
			// null.
			if (rewards == null || rewards.Length == 0)
			{
				return null;
			}
			string rewardsText = "";
			for (int i = 0; i < rewards.Length; i++)
			{
				if (rewards[i] is RewardItem)
				{
					RewardItem rewardItem = rewards[i] as RewardItem;
					// A single item shows only its localised name. A stack shows the name inside
					// RewardsStart2, then PlusN with one less than the quantity, then RewardsEnd2;
					// for example, 3 items give the name with a plus of 2.
					string itemText = ((rewardItem.ItemQuantity == 1) ? rewardItem.RewardItemDefinition.UIViewData.Link.LocalisedString.GetLocalisedString() : (I2.Loc.ScriptLocalization.Format("Objective/RewardsStart2", rewardItem.RewardItemDefinition.UIViewData.Link.LocalisedString.GetLocalisedString()) + I2.Loc.ScriptLocalization.Format("Terms/PlusN", rewardItem.ItemQuantity - 1) + I2.Loc.ScriptLocalization.Get("Objective/RewardsEnd2")));
					// The first item is appended as it is, and each later item is wrapped in the
					// RewardsItemOnwards format.
					rewardsText = ((i != 0) ? (rewardsText + I2.Loc.ScriptLocalization.Format("Objective/RewardsItemOnwards", itemText)) : (rewardsText + itemText));
				}
				else
				{
					// Non-item rewards put their DisplayText between RewardsStart2 and RewardsEnd2
					// and never take the RewardsItemOnwards format, whatever their position.
					rewardsText = rewardsText + I2.Loc.ScriptLocalization.Format("Objective/RewardsStart2", rewards[i].DisplayText) + I2.Loc.ScriptLocalization.Get("Objective/RewardsEnd2");
				}
			}
			return rewardsText;
		}

		public virtual string GetDescriptionString(Objective objective, IReward[] rewards)
		{
			string originalContent;
			string term;
			string owner;
			string displayString;
			string translation;
			string key;
			object[] formatArgs;
			// This uses the same resolution as DisplayName, applied to Description with the
			// objective-descriptions category. The objective and rewards arguments are not read
			// here, but overrides receive them.
			switch (LocalisationUtils.TryGetText(Description, out originalContent, out term, out owner, out displayString, out translation))
			{
			case LocalisationUtils.StringSourceCategory.Null:
			case LocalisationUtils.StringSourceCategory.EmptyContent:
				key = LocalisationUtils.GetFullTermKey(base.name, TermCategories.OBJECTIVES_DESCRIPTIONS);
				formatArgs = new object[2] { owner, term };
				break;
			case LocalisationUtils.StringSourceCategory.ErrorSource:
			case LocalisationUtils.StringSourceCategory.ErrorTermNotFound:
			case LocalisationUtils.StringSourceCategory.ErrorTermNotTranslated:
				key = displayString;
				formatArgs = new object[2] { owner, term };
				break;
			default:
				return translation;
			}
			return LocalisationUtils.WrapInMissingDataTag(I2.Loc.ScriptLocalization.Format(key, formatArgs, parameters: false), base.name, key, owner, term);
		}

		public string ValidationText { get; set; }

		public LogLevel ValidationLevel { get; set; }

		public virtual void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
		{
		}
	}
}
