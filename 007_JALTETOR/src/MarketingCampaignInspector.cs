/*
 * Side panel that shows one marketing campaign's name, description, participant count, duration,
 * fee, rewards and requirements. It reports Start or Close presses through the callbacks passed to
 * Init. The owning menu calls Init once, switches visibility with SetActive, and calls Set
 * whenever the focused campaign changes. Reward widgets are created on demand from a prefab and
 * kept in a list, so later calls reuse them by position instead of instantiating again. Update
 * then forces a text mesh refresh on the pooled widgets.
 */
using CalviZa;
using I2.Loc;
using System;
using System.Collections.Generic;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Input;
using BELLENO.Core.UI;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class MarketingCampaignInspector : MonoBehaviour
	{
		/// <summary>
		/// The repeat toggle stays non-interactive until Set fills in a campaign, and Start hands
		/// the toggle's current value to the caller.
		/// </summary>
		public void Init(Action<bool> onStart, Action<MarketingCampaignInspector> onClose)
		{
			this._buttonClose.SetListener(delegate()
			{
				onClose(this);
			});
			this._buttonStart.SetListener(delegate()
			{
				onStart(this._toggleRepeat.isOn);
			});
			this._toggleRepeat.interactable = false;
		}

		public void SetActive(bool active)
		{
			// Hiding uses alpha and interactable rather than deactivating the GameObject. Each
			// show or hide also resets the rewards area to the single none placeholder.
			this._canvasGroup.alpha = (float)(active ? 1 : 0);
			this._canvasGroup.interactable = active;
			this.DisplayRewards(null);
		}

		public void Set(MarketingDefinition campaign, RoomInstance room)
		{
			// A null campaign only resets the rewards; the other fields are left as they are.
			this.DisplayRewards(campaign);
			if (campaign == null)
			{
				return;
			}
			this._textProjectName.text = HubMenuListSortFilterDataHelper.GetLocalisedProjectName(LocalisationStrings.Track.marketing, campaign, campaign.Level);
			this._textDescription.text = HubMenuListSortFilterDataHelper.GetLocalisedTrackDesc(LocalisationStrings.Track.marketing, campaign);
			this._textApplicants.text = campaign.TotalParticipatingAnimals.ToString();
			long timeToComplete = LevelUtils.FormatTime(campaign.GetTimeToComplete(), this._formatDaysHelper);
			this._textResearchTime.text = LevelUtils.GetFormattedTime(timeToComplete);
			if (campaign != null)
			{
				this._textGreenlightFee.text = campaign.Definition.GetFormattedKudos();
				this._imageGreenlightBG.color = campaign.Definition.Color;
			}
			// Every newly shown campaign starts with repeat off.
			this._toggleRepeat.interactable = true;
			this._toggleRepeat.isOn = false;
			// Requirement widgets and the Start button are updated only when a room is known; with
			// a null room they keep whatever the previous campaign left.
			if (campaign != null && room != null)
			{
                List<CourseRequirement> requirements = campaign.Definition.Requirements;
				// With no requirements nothing is evaluated and meetsRequirements is true, so
				// Start is enabled.
				bool canEvaluateRequirements = requirements.Count > 0 && room != null;
				CourseEvaluationResults requirementEvaluationResults = default(CourseEvaluationResults);
				bool meetsRequirements = requirements.Count == 0 || (canEvaluateRequirements && Services.TrainingCourse.EvaluateCourseRequirements(room, campaign, requirements, out requirementEvaluationResults));
				// Widgets are matched to requirements by position. Extra widgets are hidden, and
				// requirements beyond the widget array length are not shown, although they still
				// count toward meetsRequirements.
				for (int i = 0; i < this._requirements.Length; i++)
				{
					WidgetCourseRequirement requirement = this._requirements[i];
					if (i < requirements.Count)
					{
						requirement.gameObject.SetActive(true);
						requirement.SetRequirement(requirements[i]);
						if (!canEvaluateRequirements)
						{
							// Undefined is set only when evaluation was skipped. Otherwise each
							// widget shows its requirement's evaluated state.
							requirement.SetState(CourseRequirementState.Undefined, Services.LocalisationService);
						}
						else
						{
							requirement.SetState(requirementEvaluationResults.States[i], Services.LocalisationService);
						}
					}
					else
					{
						requirement.gameObject.SetActive(false);
					}
				}
				this._buttonStart.interactable = meetsRequirements;
			}
		}

		/// <summary>
		/// Each loop pass forces the metadata text mesh of the widget at _rebuildLayout and
		/// advances the counter. The loop stops once the counter reaches the widget count; the
		/// counter is also advanced on that final pass and is never reset here.
		/// </summary>
		private void Update()
		{
			this.UpdateInput();
			for (;;)
			{
				int rebuildLayout = this._rebuildLayout;
				this._rebuildLayout = rebuildLayout + 1;
				int count = this._instances.Count;
				if (rebuildLayout >= count)
				{
					break;
				}
				this._instances[rebuildLayout].MetadataText.ForceMeshUpdate(false, false);
			}
		}

		/// <summary>
		/// Fills pooled reward widgets from index 0 and then shows only the filled ones. A null
		/// campaign, or one with no rewards, ends with one widget set to its none state, so the
		/// area is never empty.
		/// </summary>
		private void DisplayRewards(MarketingDefinition campaign)
		{
			int rewardWidgetCount = 0;
			if (campaign != null)
			{
				List<CourseReward> rewards = campaign.Definition.Rewards;
				int count = rewards.Count;
				foreach (CourseReward data in rewards)
				{
					WidgetReward rewardPrefab = this.GetRewardPrefab(rewardWidgetCount, this._rootApplicant, null);
					rewardPrefab.Set(data);
					// With six rewards the break fires after the fourth widget; with exactly four
					// the loop ends on its own, so at most four widgets are filled.
					if (++rewardWidgetCount == 4 && count > 4)
					{
						break;
					}
				}
			}
			if (!rewardWidgetCount.IsPositive())
			{
				WidgetReward rewardPrefab2 = this.GetRewardPrefab(rewardWidgetCount, this._rootApplicant, null);
                rewardPrefab2.SetNone();
                ++rewardWidgetCount;
			}
			// Widgets from index rewardWidgetCount up to 3 are hidden. activeSelf is checked first to avoid
			// redundant SetActive calls.
			for (int i = 0; i < 4; i++)
			{
				if (i < this._instances.Count)
				{
					if (i < rewardWidgetCount)
					{
						if (!this._instances[i].gameObject.activeSelf)
						{
							this._instances[i].gameObject.SetActive(true);
						}
					}
					else
					{
						if (this._instances[i].gameObject.activeSelf)
						{
							this._instances[i].gameObject.SetActive(false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the pooled widget at index, or instantiates a new one under parent and appends
		/// it. Appending lines up with index only when callers ask for consecutive indices from 0,
		/// as DisplayRewards does.
		/// </summary>
		private WidgetReward GetRewardPrefab(int index, Transform parent, LevelPrefabPool prefabPool)
		{
			if (index < this._instances.Count)
			{
				return this._instances[index];
			}
			WidgetReward widgetReward = UnityEngine.Object.Instantiate<WidgetReward>(this._prefabReward, parent);
			GameObjectHider.ApplyPrefabHider(widgetReward.gameObject);
			this._instances.Add(widgetReward);
			return widgetReward;
		}

		public void UpdateInput()
		{
		}

		[SerializeField]
		private CanvasGroup _canvasGroup;

		[SerializeField]
		private UIButton _buttonClose;

		[SerializeField]
		private TMP_Text _textProjectName;

		[SerializeField]
		private TMP_Text _textDescription;

		[SerializeField]
		private Transform _rewardsHeader;

		[SerializeField]
		private WidgetReward _prefabReward;

		[SerializeField]
		private Transform _rootApplicant;

		[SerializeField]
		private TMP_Text _textApplicants;

		[SerializeField]
		private TMP_Text _textResearchTime;

		[SerializeField]
		private Image _imageGreenlightBG;

		[SerializeField]
		private TMP_Text _textGreenlightFee;

		[SerializeField]
		private UIButton _buttonStart;

		[SerializeField]
		private Toggle _toggleRepeat;

		[SerializeField]
		private WidgetCourseRequirement[] _requirements;

		/// <summary>
		/// Pooled reward widgets in display order; the list grows here but is never shrunk.
		/// </summary>
		private List<WidgetReward> _instances = new List<WidgetReward>();

		private FormatDaysHelper _formatDaysHelper = new FormatDaysHelper("d");

		/// <summary>
		/// Next widget index that the Update loop will force a mesh update for.
		/// </summary>
		private int _rebuildLayout;
	}
}
