/*
 * Shows the full details of one research project and wires the actions that can be taken on it.
 * Init stores the close callback and hooks up the start and reject actions. Set fills in the
 * texts, the roots that depend on status, the rewards and the requirements, and Destroy strips
 * every button listener. Reward and requirement widgets are rented from prefab pools into the
 * commercial, medical and requirement sections and are tracked in lists so they can be handed
 * back. UpdateInput, called by the owner, turns mouse-wheel ticks into page-sized scrolls.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	/// <summary>
	/// Component that visibly displays a research project showing all of its details.
	/// </summary>
	public class ResearchProjectInspector : MonoBehaviour
	{
		/// <summary>
		/// The close button is wired once here and goes through _onClose, so each Init can supply a
		/// different callback without rebinding the button.
		/// </summary>
		private void Awake()
		{
			_buttonClose.OnClick.AddListener(delegate { _onClose.SafeInvoke(this); });
		}

		/// <summary>
		/// Resets the three toggles and adds the start and reject handlers with AddListenerOnce;
		/// the same onStart serves both the single start button and the start button of the
		/// two-button layout. The scroll position returns to the top, and the requirement header
		/// stays hidden until DisplayRequirements decides whether to show it.
		/// </summary>
		public void Init(Action onStart, Action onReject, Action<ResearchProjectInspector> onClose)
		{
			_onClose = onClose;

			_buttonStart.isOn = false;
			_buttonsStart.isOn = false;
			_buttonsReject.isOn = false;

			_buttonStart.OnClick.AddListenerOnce(onStart);
			_buttonsStart.OnClick.AddListenerOnce(onStart);
			_buttonsReject.OnClick.AddListenerOnce(onReject);

			if (_scrollRect != null)
			{
				_scrollRect.verticalNormalizedPosition = 1;
			}

			if (_requirementHeader != null)
			{
				_requirementHeader.SetActive(false);
			}
		}

		/// <summary>
		/// Clears the close callback and every listener on the four buttons, including the close
		/// listener added in Awake.
		/// </summary>
		public void Destroy()
		{
			_onClose = null;

			_buttonClose.OnClick.RemoveAllListeners();
			_buttonStart.OnClick.RemoveAllListeners();
			_buttonsStart.OnClick.RemoveAllListeners();
			_buttonsReject.OnClick.RemoveAllListeners();
		}

		public void SetActive(bool active)
		{
			// If the state of the inspector is the same as its inteded new state then upon return we can restore the scroll position.
			if (_scrollRect != null && active == gameObject.activeSelf)
			{
				_scrollRect.verticalNormalizedPosition = _cachedScrollPosition;
			}

			gameObject.SetActive(active);
		}

		/// <summary>
		/// The canvas group is hidden while the widgets are rebuilt and shown again at the end. The
		/// room must carry a ResearchManager, which DisplayRewards reads.
		/// </summary>
		public void Set(ResearchProject project, RoomInstance room)
		{
			if (_canvasGroup)
				_canvasGroup.alpha = 0;

			ResearchProjectDefinition projectDefinition = project.RecipeDefinition;
			ResearchManager researchManager = room.GetComponent<ResearchManager>();

			// All three action and progress roots are hidden first; the switch re-enables at most
			// one, and any status not listed leaves them all hidden.
			_rootButton.SetActive(false);
			_rootButtons.SetActive(false);
			_rootProgress.SetActive(false);

			switch (project.Status)
			{
				case EResearchProjectStatus.Available:
					_rootButton.SetActive(true);
					// When the start button is selected, its tooltip is set again: the launch text
					// for commercial projects and the greenlight text for academic ones.
					_buttonStart.AddOnChangedListenerOnce(
						isSelected =>
						{
							System.Diagnostics.Debug.Assert(isSelected);

							if (projectDefinition.ProjectType == EResearchProjectType.Commercial)
								_buttonStart.SetInteractiveDescription("${UI/ResearchProject/LaunchTooltip}");
							else if (projectDefinition.ProjectType == EResearchProjectType.Academic)
								_buttonStart.SetInteractiveDescription("${UI/ResearchProject/GreenlightTooltip}");
						}
					);

					_rootCommercial.SetActive(projectDefinition.ProjectType == EResearchProjectType.Commercial);
					_rootMedical.SetActive(projectDefinition.ProjectType == EResearchProjectType.Academic);
					// Vertical scrolling is enabled for commercial projects, and for academic
					// projects that have at least one unlockable reward.
					_scrollRect.vertical = projectDefinition.ProjectType == EResearchProjectType.Commercial || (projectDefinition.UnlockableRewards != null && projectDefinition.UnlockableRewards.Length > 0);

					// The background is tinted by project type; the edited ColorBlock copy must be
					// written back to the Button to take effect.
					ColorBlock colors = _imageGreenlightBG.GetComponent<Button>().colors;
					if (projectDefinition.ProjectType == EResearchProjectType.Commercial)
						colors.normalColor = new Color(27 / 255f, 64 / 255f, 107 / 255f, 1f);
					else if (projectDefinition.ProjectType == EResearchProjectType.Academic)
						colors.normalColor = new Color(107 / 255f, 26 / 255f, 65 / 255f, 1f);

					_imageGreenlightBG.GetComponent<Button>().colors = colors;

					break;
				case EResearchProjectStatus.InProgress:
					_rootProgress.SetActive(true);
					_barInProgress.Setup(project.Progress);
					_textProgress.text = project.ProgressPercentage;
					break;
				case EResearchProjectStatus.PendingCompletion:
					_rootButtons.SetActive(true);
					break;
			}

			// Only academic projects that are in progress have their text formatted here, with
			// KudosToFinish inserted into the translated term's placeholder; for every other case
			// this callback sets nothing.
			_textDescription.SetLocalizationTerm(projectDefinition.Description, translatedString =>
			{
				if (projectDefinition.ProjectType == EResearchProjectType.Academic && project.Status == EResearchProjectStatus.InProgress)
					_textDescription.text = string.Format(translatedString, project.KudosToFinish);
			});

			LocalizableTooltipManager.SetLocalizedText(_textProjectName, projectDefinition.ItemName);
			LocalizableTooltipManager.SetDescriptionText(_textPointsRequired, "${UI/ResearchProject/TotalPointTooltip}");

			_textPointsRequired.text = project.WorkRequired.ToString();

			// In-progress projects use a different time tooltip term from all other statuses.
			LocalizableTooltipManager.SetDescriptionText(_textResearchTime, project.Status == EResearchProjectStatus.InProgress ? "${UI/ResearchProject/TotalTimeTooltip}" : "${UI/ResearchProject/TotalTimeTooltip2}");

			_formatDaysHelper.FormatText(_textResearchTime, projectDefinition.TimeRequired);

			// The commercial fee gets a "c" suffix and the cash icon, while every other type gets
			// "k" and the kudos icon; a cost of 250 reads "250c" or "250k".
			if (projectDefinition.ProjectType == EResearchProjectType.Commercial)
			{
				_rootIconCash.SetActive(true);
				_rootIconKudosh.SetActive(false);

				_textGreenlightFee.text = project.GettingStartedCost + "c";
				_buttonStart.SetInteractiveDescription("${UI/ResearchProject/LaunchTooltip}");
			}
			else
			{
				_rootIconCash.SetActive(false);
				_rootIconKudosh.SetActive(true);

				_textGreenlightFee.text = project.GettingStartedCost + "k";
				_buttonStart.SetInteractiveDescription("${UI/ResearchProject/GreenlightTooltip}");
			}

			DisplayRewards(researchManager, projectDefinition);
			DisplayRequirements(project, projectDefinition);

			if (_canvasGroup)
				_canvasGroup.alpha = 1;
		}

		/// <summary>
		/// Rebuilds the reward widget list. A commercial project gets one money widget built from
		/// the manager's money perk and its changes. An academic project gets one unlock widget for
		/// each definition reward that is still locked.
		/// </summary>
		private void DisplayRewards(ResearchManager researchManager, ResearchProjectDefinition definition)
		{
			_rewards.Clear();

			bool commercial = definition.ProjectType == EResearchProjectType.Commercial;

			if (commercial)
			{
				// If the research project is of the commercial type then we display the rewards as currency rather
				// than as a subset of a school's unlocked rewards.
				PerkDataBlock reward = new PerkDataBlock();
				reward.PerkDefinition = researchManager.MoneyRewardPerkDefinition;
				reward.AddModifiersToPerkDataBlock(researchManager.MoneyRewardPerkChanges);

				WidgetReward prefab = GetRewardPrefab(0, _rootCommercial, _prefabRewardMoney.GetPool(), true);
				prefab.Set(reward);
				_rewards.Add(prefab);
			}
			else
			{
				// Else if the research project is academic (medical) in nature the amount of rewards this RP is
				// allowed to show is bound by the amount of locked unlockables the research manager has.

				// Make a copy of the list.
				List<PerkDataBlock> unlockables = new List<PerkDataBlock>(researchManager.LockedUnlockableRewards);

				// Weirdly enough this prefab being used is a pool. Be nice to it and free it up afterwards.
				_prefabRewardUnlock.GetPool().ReturnInstances();

				// Parse through the definition's unlockable rewards to display only the remainding locked unlockables.
				for (int i = 0; definition.UnlockableRewards != null && i < definition.UnlockableRewards.Length; ++i)
				{
					// Each match is removed from the copy once it is used, so a duplicate is shown
					// only as often as it is locked. For example, rewards [A, A, B] against locked
					// [A, B]: A matches and the copy becomes [B], the second A finds nothing and
					// is skipped, then B matches, the copy empties and the loop breaks.
					int unlockIndex = unlockables.FindIndex(x => x.PerkDefinition == definition.UnlockableRewards[i]);

					if (unlockIndex == -1)
						continue;

					WidgetReward prefab = GetRewardPrefab(i, _rootMedical, _prefabRewardUnlock.GetPool(), false);
					prefab.Set(definition.UnlockableRewards[i]);
					_rewards.Add(prefab);

					unlockables.RemoveAt(unlockIndex);

					if (unlockables.Count <= 0)
						break;
				}
			}
		}

		/// <summary>
		/// Rents a widget from the given pool under parent, as the currency subtype when
		/// isCurrencyReward is true and as the unlock subtype otherwise.
		/// </summary>
		private WidgetReward GetRewardPrefab(int index, Transform parent, LevelPrefabPool prefabPool, bool isCurrencyReward)
		{
			// Unlockable rewards are to be displayed in the medical/academic section of the research project.
			if (!isCurrencyReward)
			{
				WidgetRewardUnlock rewardUnlock = prefabPool.RentInstance<WidgetRewardUnlock>(parent);
				return rewardUnlock;
			}

			// Currency rewards are to be displayed in the commercial section of the research projecct.
			WidgetRewardCurrency rewardCurrency = prefabPool.RentInstance<WidgetRewardCurrency>(parent);

			return rewardCurrency;
		}

		/// <summary>
		/// Rents one requirement widget for each of the project's requirements, under the
		/// requirement header, taking the pool variant chosen by whether the project is in
		/// progress. Widgets for a project not in progress are activated. Widgets for a project in
		/// progress get SetViewOnlyText(false) and a slider set to the project's overall progress.
		/// </summary>
		private void DisplayRequirements(ResearchProject project, ResearchProjectDefinition definition)
		{
			_requirements.Clear();
			List<ItemBlock> requirements = project.Requirements;

			for (int i = 0; i < requirements.Count; ++i)
			{
				WidgetResearchRequirement prefab = GetRequirementPrefab(i, _requirementHeader, _prefabRequirement.GetPool(project.Status == EResearchProjectStatus.InProgress));

				prefab.Set(requirements[i], project);
				_requirements.Add(prefab);

				if (!(project.Status == EResearchProjectStatus.InProgress))
				{
					prefab.gameObject.SetActive(true);
				}
				else
				{
					prefab.SetViewOnlyText(false);
					prefab.SetSliderValue(project.Progress);
				}
			}

			// The header is shown only when at least one requirement widget was rented, so a
			// project with no requirements hides the section.
			_requirementHeader.SetActive(_requirements.Count > 0);
		}

		private WidgetResearchRequirement GetRequirementPrefab(int index, Transform parent, LevelPrefabPool prefabPool)
		{
			// Requirements are always to be displayed in the requirements section of the research project.
			WidgetResearchRequirement rewardRequirement = prefabPool.RentInstance<WidgetResearchRequirement>(parent);
			return rewardRequirement;
		}

		/// <summary>
		/// Hands every tracked reward and requirement widget back to the pool it reports through
		/// GetPool; the lists themselves are left as they are.
		/// </summary>
		private void ReturnRewardsAndRequirements()
		{
			for (int i = 0; i < _rewards.Count; ++i)
			{
				_rewards[i].GetPool().ReturnInstance(_rewards[i]);
			}

			for (int i = 0; i < _requirements.Count; ++i)
			{
				_requirements[i].GetPool().ReturnInstance(_requirements[i]);
			}
		}

		/// <summary>
		/// Reads the wheel once per call: up scrolls by -1 and down by +1, and at most one
		/// direction is handled per call.
		/// </summary>
		public void UpdateInput()
		{
			if (InputUtils.GetMouseScrollWheelUp())
			{
				this.ScrollVertical(-1);
			}
			else if (InputUtils.GetMouseScrollWheelDown())
			{
				this.ScrollVertical(1);
			}
		}

		private void ScrollVertical(float direction)
		{
			Debug.LogFormat("Scroll rect content height :{0} direction: {1}", this._scrollRect.content.rect.height, direction);
			Debug.LogFormat("Scroll rect content anchored pos : {0}", this._scrollRect.content.anchoredPosition.y);

			// Conversion from normalized scroll position to pixels:
			float maxHeightPixels = this._scrollRect.verticalScrollbar.size * this._scrollRect.content.rect.height;
			float deltaPixels = maxHeightPixels * direction;
			float scrollY = deltaPixels + this._scrollRect.content.anchoredPosition.y;

			Debug.LogFormat("Scroll rect updated vector: {0}", scrollY);

			this._scrollRect.content.anchoredPosition = new Vector2(this._scrollRect.content.anchoredPosition.x, scrollY);
			// The scrollbar value is set to the normalized position after the
			// content has been moved.
			this._scrollRect.verticalScrollbar.value = this._scrollRect.verticalNormalizedPosition;
		}

		[SerializeField] private CanvasGroup _canvasGroup;
		[SerializeField] private UIButton _buttonClose;
		[SerializeField] private TMP_Text _textProjectName;
		[SerializeField] private TMP_Text _textDescription;

		[SerializeField] private Transform _rootCommercial;
		[SerializeField] private Transform _rootMedical;
		[SerializeField] private Transform _rewardsHeader;

		[SerializeField] private WidgetRewardUnlock _prefabRewardUnlock;
		[SerializeField] private WidgetRewardCurrency _prefabRewardMoney;
		[SerializeField] private Transform _requirementHeader;
		[SerializeField] private WidgetResearchRequirement _prefabRequirement;

		[SerializeField] private Transform _rootProgress;
		[SerializeField] private WidgetBar _barInProgress;
		[SerializeField] private TMP_Text _textProgress;

		[SerializeField] private Transform _rootPoints;
		[SerializeField] private TMP_Text _textPointsRequired;
		[SerializeField] private TMP_Text _textResearchTime;

		[SerializeField] private Image _imageGreenlightBG;
		[SerializeField] private TMP_Text _textGreenlightFee;
		[SerializeField] private Transform _rootIconCash;
		[SerializeField] private Transform _rootIconKudosh;
		[SerializeField] private Transform _rootButton;
		[SerializeField] private UIButton _buttonStart;
		[SerializeField] private Transform _rootButtons;
		[SerializeField] private UIButton _buttonsStart;
		[SerializeField] private UIButton _buttonsReject;
		[SerializeField] private ScrollRect _scrollRect;

		/// <summary>
		/// Widgets rented by the last DisplayRewards call, kept so ReturnRewardsAndRequirements can
		/// give them back.
		/// </summary>
		private List<WidgetReward> _rewards;
		private List<WidgetResearchRequirement> _requirements;
		/// <summary>
		/// Close handler set by Init and invoked with this inspector when the close button is
		/// clicked; it is null after Destroy.
		/// </summary>
		private Action<ResearchProjectInspector> _onClose;
		private float _cachedScrollPosition;
		private FormatDaysHelper _formatDaysHelper;
	}
}
