/*
 * Menu that lists marketing campaigns in a scroll view and drives three rotating inspector panels
 * that show and start the chosen campaign. Awake wires the inspectors and service events once.
 * OpenMenu stores the room and rebuilds the list, and language, currency and owned-campaign events
 * rebuild it again. RefreshData fills the shared _data list through the sort/filter helper and
 * orders it by GetItemOrder, and the scroll view reads it back through the data-provider methods.
 * Pressing an item shows the next inspector in the rotation, and a focus change selects that
 * campaign and refreshes the visible inspector. Start evaluates requirements against the stored
 * room before starting the campaign and closing the menu.
 */
using static BELLENO.Core.PlatformUtils;
using I2.Loc;
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	public class MarketingMenu : AnimatedMenuBase, IScrollViewContentDataProvider
	{
		protected override bool CloseOnBackPressed
		{
			get
			{
				return false;
			}
		}

		protected override void Awake()
		{
			// All setup is skipped when UIServices.Time is null, which leaves _data null and no
			// events subscribed.
			if (UIServices.Time != null)
			{
				// _inspectors needs at least three entries. Only the one at _inspector (0 on the
				// first Awake) stays visible and becomes the active inspector.
				this._inspectors[1].SetActive(false);
				this._inspectors[2].SetActive(false);
				this._inspectors[0].Init(delegate(bool repeat)
				{
					this.OnStartClicked(repeat);
				}, delegate(MarketingCampaignInspector inspector)
				{
					this.OnInspectorClosed(inspector);
				});
				this._inspectors[1].Init(delegate(bool repeat)
				{
					this.OnStartClicked(repeat);
				}, delegate(MarketingCampaignInspector inspector)
				{
					this.OnInspectorClosed(inspector);
				});
				this._inspectors[2].Init(delegate(bool repeat)
				{
					this.OnStartClicked(repeat);
				}, delegate(MarketingCampaignInspector inspector)
				{
					this.OnInspectorClosed(inspector);
				});
				this._inspectors[this._inspector].SetActive(true);
				this._activeInspector = this._inspectors[this._inspector];
				this._sortFilterUI.OnCloseEvent = new Action(this.OnCloseFilters);
				this._data = new List<MarketingCampaignData>();
				this._scrollViewContent.DataProvider = this;
				this._scrollViewContent.Initialise(true);
				// A change to owned campaigns is routed to OnCampaignSelected, which reselects the
				// reported campaign and rebuilds the list.
				Services.MarketingService.OnOwnedCampaignsUpdated += this.OnCampaignSelected;
				Services.LocalisationService.OnLanguageChanged += new Action(this.RefreshAndFocusFirstItem);
				Services.CurrencyService.OnKudosAwarded += this.OnKudoshAwarded;
				Services.CurrencyService.OnBalanceUpdated += this.OnBalanceUpdated;
			}
		}

		private void OnCloseFilters()
		{
			this.CloseMenu(null);
		}

		public void Setup()
		{
		}

		public void OpenMenu(RoomInstance room)
		{
			this.OpenMenu();
			this._room = room;
			// The close handler is reattached on every open because CloseMenu clears it.
			this._sortFilterUI.OnCloseEvent = new Action(this.OnCloseFilters);
			this._sortFilterUI.Activate();
			this.RefreshData();
		}

		public override void CloseMenu(IHUDElement requestFrom = null)
		{
			base.CloseMenu(requestFrom);
			// Closing marks campaigns as viewed with both services and hides the inspector at the
			// current rotation index.
			Services.MarketingService.ViewedCourses();
			Services.PlayerProgression.ViewedMarketingCampaigns();
			this._inspectors[this._inspector].SetActive(false);
			this._sortFilterUI.OnCloseEvent = null;
		}

		protected override void OnDestroy()
		{
			this.UnregisterEvents();
			base.OnDestroy();
		}

		/// <summary>
		/// Subscribes list, sort/filter and input events, then calls InputChanged once so the
		/// buttons and prompts match the current controller type.
		/// </summary>
		private void RegisterEvents()
		{
			this._sortFilterUI.SortFilterChanged += this.OnSortFilterChanged;
			this._scrollViewContent.OnFocusChange += this.FocusUpdated;
			this._scrollViewContent.OnControllerChanged += this.InputChanged;
			UIServices.LocalPlayer.LocalPlayerConfirm += this.OnStartClicked;
			InputIcons.InputIconsManager.OnControllerSchemeChange += this.InputChanged;
			this._sortFilterUI.OnFilterResetEvent += new Action(this.OnSortFilterChanged);
			this._sortFilterUI.OnSortFilterResetEvent += new Action(this.OnSortFilterChanged);
			this.InputChanged(LocalPlayer.PlayerControllerType);
		}

		/// <summary>
		/// Each source is null-checked before unsubscribing. The marketing service instance is
		/// cleared right after this menu's handlers are removed from it, and the sound player is
		/// closed as well.
		/// </summary>
		private void UnregisterEvents()
		{
			if (this._sortFilterUI != null)
			{
				this._sortFilterUI.SortFilterChanged -= this.OnSortFilterChanged;
				this._sortFilterUI.OnFilterResetEvent -= new Action(this.OnSortFilterChanged);
				this._sortFilterUI.OnSortFilterResetEvent -= new Action(this.OnSortFilterChanged);
			}
			if (Services.MarketingService != null)
			{
				Services.MarketingService.OnOwnedCampaignsUpdated -= this.OnCampaignSelected;
				if (UIServices.LocalPlayer != null)
				{
					UIServices.LocalPlayer.LocalPlayerConfirm -= this.OnStartClicked;
				}
				Services.ClearInstance<MarketingService>();
			}
			if (Services.LocalisationService != null)
			{
				Services.LocalisationService.OnLanguageChanged -= new Action(this.RefreshAndFocusFirstItem);
			}
			if (UIServices.SoundPlayer != null)
			{
				UIServices.SoundPlayer.Close();
			}
			if (Services.CurrencyService != null)
			{
				Services.CurrencyService.OnKudosAwarded -= this.OnKudoshAwarded;
				Services.CurrencyService.OnBalanceUpdated -= this.OnBalanceUpdated;
			}
		}

		private void InputChanged(ControllerType input)
		{
			// Walks every scroll item and re-sends the select button type to each campaign item's
			// holder, then rebuilds the input prompts.
			for (int i = this._scrollViewContent.ItemCount - 1; i >= 0; i--)
			{
				ScrollViewItem item = this._scrollViewContent.GetChild(i);
				MarketingMenuCampaignItem projectItem = item as MarketingMenuCampaignItem;
				if (projectItem != null)
				{
					projectItem.Button.ButtonHolder.ButtonTypeChangedEvent(AttachButtonsToHolder.ButtonType.UISelectButton, this);
				}
			}
			this.UpdateInput();
		}

		private void OnSortFilterChanged()
		{
			this.RefreshData();
		}

		private void RefreshData()
		{
			if (Services.MarketingService.Campaigns != null)
			{
				// If the list holds navigation focus, it is popped from the recent-focus history
				// before its items are rebuilt.
				if (UIServices.UINavigation.Focused == this._scrollViewContent)
				{
					UIServices.UINavigation.RecentlyFocused.PopRecentlyFocused(this._scrollViewContent);
				}
				HubMenuListSortFilterDataHelper.GetMarketingCampaignData(this._data, this._sortFilter, Services.MarketingService, Services.PlayerProgression, Services.LocalisationService);
				// Sorted ascending by GetItemOrder, so lower keys appear first. List.Sort is not
				// stable, so rows with equal keys, such as two valid rows at 128, may swap order
				// between refreshes.
				this._data.Sort((MarketingCampaignData data1, MarketingCampaignData data2) => MarketingMenu.GetItemOrder(data1).CompareTo(MarketingMenu.GetItemOrder(data2)));
				this._scrollViewContent.SetupItems(this._data.Count, true);
			}
		}

		private void RefreshAndFocusFirstItem()
		{
			// OnItemsRefreshed consumes this flag: it focuses the first item once and then clears
			// the flag.
			this._focusFirstItemOnRefresh = true;
			this.RefreshData();
		}

		private void OnItemsRefreshed()
		{
			bool focusFirstItemOnRefresh = this._focusFirstItemOnRefresh;
			if (focusFirstItemOnRefresh)
			{
				this._focusFirstItemOnRefresh = false;
				// Assumes at least one item exists after the refresh.
				UIServices.UINavigation.Focus(this._scrollViewContent.Items[0].NavigationFocus, false);
			}
		}

		/// <summary>
		/// A running campaign with end time 10 gets 54 and sorts before any valid row. One with end
		/// time 100 gets -36 and sorts even before the selected row. Among running or active rows,
		/// a later end time gives a smaller key, so that row appears earlier.
		/// </summary>
		private static int GetItemOrder(MarketingCampaignData data)
		{
			bool isSelected = data.IsSelected;
			int result;
			if (isSelected)
			{
				result = 0;
			}
			else
			{
				bool isRunning = data.IsRunning;
				if (isRunning)
				{
					result = (int)(64 - data.Campaign.CampaignEndTime);
				}
				else
				{
					bool isValid = data.IsValid;
					if (isValid)
					{
						result = 128;
					}
					else
					{
						bool isActive = data.IsActive;
						if (isActive)
						{
							result = (int)(192 - data.Campaign.CampaignEndTime);
						}
						else
						{
							result = 256;
						}
					}
				}
			}
			return result;
		}

		private void OnCampaignSelected(MarketingDefinition campaign)
		{
			Services.MarketingService.SelectCampaign(campaign);
			this.RefreshAndFocusFirstItem();
			MarketingCampaignInspector activeInspector = null;
			// A null campaign breaks out before any inspector is checked, so nothing is updated.
			// Otherwise the last inspector that is both active and enabled wins.
			foreach (MarketingCampaignInspector marketingCampaignInspector in this._inspectors)
			{
				if (campaign == null)
				{
					break;
				}
				if (marketingCampaignInspector.gameObject.activeSelf && marketingCampaignInspector.enabled)
				{
					activeInspector = marketingCampaignInspector;
				}
			}
			if (activeInspector != null)
			{
				activeInspector.Set(campaign, this._room);
			}
		}

		/// <summary>
		/// Kudos awards and balance changes both rebuild the rows through the sort/filter helper.
		/// </summary>
		private void OnKudoshAwarded(int amount)
		{
			this.RefreshData();
		}

		private void OnBalanceUpdated(long balance)
		{
			this.RefreshData();
		}

		/// <summary>
		/// Data-provider methods read by the scroll view; GetItemData expects an index below
		/// GetItemDataCount.
		/// </summary>
		public int GetItemDataCount()
		{
			return this._data.Count;
		}

		public ScrollViewItem GetItemPrefab()
		{
			return this._prefabItem;
		}

		public ScrollViewItem.IData GetItemData(int index)
		{
			return this._data[index];
		}

		public void OnItemCreated(ScrollViewItem scrollViewItem)
		{
			MarketingMenuCampaignItem projectItem = scrollViewItem as MarketingMenuCampaignItem;
			if (projectItem != null)
			{
				// The handler reads the item's current data index when pressed, not when the item
				// is created.
				projectItem.Button.OnPressed = delegate()
				{
					if (Services.MarketingService.CampaignIsDefault(projectItem.NavigationFocus.gameObject.GetComponent<ScrollViewItem>().Data.Index))
					{
						if (this._activeInspector != null)
						{
							Services.MarketingService.SelectCampaign(null);
							this._activeInspector.SetActive(false);
							this._activeInspector = null;
						}
						this._activeFilterUI.gameObject.SetActive(true);
						this._scrollViewContent.Focus(false);
						this._scrollViewContent.RefreshItems();
					}
					else
					{
						// Any other row hides the open inspector, shows the one at _inspector,
						// then advances the rotation. For example, with _inspector at 2 the
						// animator Page becomes 3, _inspector wraps to 0, and inspector 0 is
						// hidden, ready for the next press.
						if (this._activeInspector != null)
						{
							Services.MarketingService.SelectCampaign(null);
							this._activeInspector.SetActive(false);
						}
						this._activeInspector = this._inspectors[this._inspector];
						this._activeInspector.SetActive(true);
						this._activeFilterUI.gameObject.SetActive(false);
						UIServices.UINavigation.Focus(this._activeInspector, false);
						this._animatorInspector.SetInteger(MarketingMenu.PageParam, this._inspector + 1);
						this._inspector = (this._inspector + 1) % 3;
						this._inspectors[this._inspector].SetActive(false);
					}
				};
			}
		}

		private void OnStartClicked(bool repeat)
		{
			// Start acts only when a campaign item holds focus and the active inspector is visible
			// in the hierarchy.
			if (this._scrollViewContent.Focused is MarketingMenuCampaignItem)
			{
				if (this._activeInspector != null && this._activeInspector.gameObject.activeInHierarchy)
				{
					Debug.LogFormat("OnStartClicked: {0}", new object[]
					{
						this._activeInspector.name
					});
					int index = ((MarketingMenuCampaignItem)this._scrollViewContent.Focused).Data.Index;
					// The focused item's campaign index is used for both Campaigns and
					// CampaignInstances, so the two lists must line up index for index.
					List<CourseRequirement> requirements = Services.MarketingService.Campaigns[index].MarketingCampaignDefinition.Requirements;
					// This follows the inspector's rule: no requirements always passes, while
					// requirements with no stored room always fail, so Start then does nothing.
					bool canEvaluateRequirements = requirements.Count > 0 && this._room != null;
					CourseEvaluationResults requirementEvaluationResults;
					if (requirements.Count == 0 || (canEvaluateRequirements && Services.TrainingCourse.EvaluateCourseRequirements(this._room, Services.MarketingService.Campaigns[index], requirements, out requirementEvaluationResults)))
					{
						// The repeat choice is stored on the service before the campaign is
						// started.
						Services.MarketingService.RepeatMarketingCanpaignBatch = repeat;
						UIServices.SoundPlayer.Play("UI_Confirm", null);
						Services.MarketingService.StartCampaign(Services.MarketingService.CampaignInstances[index].Id);
						this.CloseMenu(null);
					}
				}
			}
		}

		private void OnInspectorClosed(MarketingCampaignInspector inspector)
		{
			this.CloseMenu(null);
		}

		private void FocusUpdated(UINavigationFocus uiNavigationFocus)
		{
			// GetComponentInParent lets focus on any child of a campaign item count; other focus
			// targets are ignored.
			MarketingMenuCampaignItem projectItem = uiNavigationFocus.gameObject.GetComponentInParent<MarketingMenuCampaignItem>();
			if (projectItem != null)
			{
				Services.MarketingService.SelectCampaign(Services.MarketingService.Campaigns[projectItem.Data.Index].MarketingCampaignDefinition);
				UIServices.SoundPlayer.Play("UI_Select", null);
				MarketingCampaignInspector activeInspector = null;
				// As in OnCampaignSelected, the last inspector that is active and enabled receives
				// the campaign.
				foreach (MarketingCampaignInspector marketingCampaignInspector in this._inspectors)
				{
					if (marketingCampaignInspector.gameObject.activeSelf && marketingCampaignInspector.enabled)
					{
						activeInspector = marketingCampaignInspector;
					}
				}
				if (activeInspector != null)
				{
					activeInspector.Set(Services.MarketingService.Campaigns[projectItem.Data.Index].MarketingCampaignDefinition, this._room);
				}
			}
		}

		public override void UpdateInput()
		{
			// While an inspector is open, the prompts are left to it; otherwise the list shows a
			// six-slot prompt bar.
			if (this._activeInspector != null)
			{
				this._activeInspector.UpdateInput();
			}
			else
			{
				// Confirm shows A on a gamepad and SELECT otherwise. Slots 0 and 3 stay empty, and
				// _inputPrompts needs at least four entries.
				string canFocusController = (LocalPlayer.PlayerControllerType == ControllerType.Gamepad) ? "A" : "SELECT";
				HubMenuInputPrompt.PromptData promptData = new HubMenuInputPrompt.PromptData("B", "BACK", null);
				HubMenuInputPrompt.PromptData promptData2 = new HubMenuInputPrompt.PromptData(canFocusController, "", LocalizationManager.GetTranslation("SOCIALHUB_LETSBEGIN", true, 0, true, false, null, null, true));
				this._sortFilterUI.InputPrompt.Show(new HubMenuInputPrompt.PromptData[]
				{
					default(HubMenuInputPrompt.PromptData),
					this._inputPrompts[3],
					promptData2,
					default(HubMenuInputPrompt.PromptData),
					this._inputPrompts[2],
					promptData
				});
			}
		}

		/// <summary>
		/// Animator parameter hashed once. OnItemCreated sets it to the shown inspector's index
		/// plus one, so from 1 to 3.
		/// </summary>
		private static readonly int PageParam = Animator.StringToHash("Page");

		[SerializeField]
		private Animator _animatorInspector;

		[SerializeField]
		private ScrollViewContent _scrollViewContent;

		[SerializeField]
		private MarketingMenuCampaignItem _prefabItem;

		[SerializeField]
		private MarketingCampaignInspector[] _inspectors;

		[SerializeField]
		private HubMenuListSortFilterUI _sortFilterUI;

		[SerializeField]
		private int _poolSize;

		/// <summary>
		/// Index of the inspector the next item press will show. It cycles 0, 1, 2 and is also the
		/// one CloseMenu hides.
		/// </summary>
		private int _inspector;

		/// <summary>
		/// Room passed to OpenMenu and used for requirement checks; while it is null, no campaign
		/// with requirements can be started.
		/// </summary>
		private RoomInstance _room;

		private MarketingDefinition _campaign;

		private HubMenuListSortFilter _sortFilter;

		/// <summary>
		/// Row data reused across refreshes and read back by index through GetItemData.
		/// </summary>
		private List<MarketingCampaignData> _data;

		/// <summary>
		/// Inspector currently open, or null after the default row is pressed; UpdateInput and
		/// OnStartClicked branch on it.
		/// </summary>
		private MarketingCampaignInspector _activeInspector;

		private HubMenuListSortFilterUI _activeFilterUI;

		private bool _focusFirstItemOnRefresh;

		[SerializeField]
		private HubMenuInputPrompt _inputPrompt;

		[SerializeField]
		private List<HubMenuInputPrompt.PromptData> _inputPrompts;
	}
}
