/*
 * Declares the student list menu, which is an animated hub menu that also supplies content to a
 * scroll view and responds to a shortcut. Inspector fields connect it to the year tabs, the title
 * labels, the search bar and the sort/filter panel. They also supply the scroll view with its row
 * prefab and pool size, the favourite filters and the input prompt definitions. Runtime fields
 * hold the current tab, the collapsed flag, the selected row, the prompt state, the active filter
 * UI, the row data and the course types collected. Tab entries are resolved by their Tab value
 * through GetTab, not by their array position.
 */
using System;
using System.Collections.Generic;
using TMPro;
using JALTETOR.CharacterEvents.Student;
using BELLENO.Core;
using BELLENO.Core.Animation;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using BELLENO.Game;
using UnityEngine;
using static BELLENO.Core.PlatformUtils;

namespace JALTETOR
{
	public class StudentListUI : AnimatedMenuBase, IScrollViewContentDataProvider, IElementWithShortcut
	{
		private static readonly int CollapsedParam;

		[SerializeField]
		private StudentListUI.TabWithData[] _tabs;

		[SerializeField]
		private TMP_Text _tabTitle;

		[SerializeField]
		private TMP_Text _filterTabTitle;

		[SerializeField]
		private UIButton _expandCollapseButton;

		[SerializeField]
		private TooltipSpawner _expandCollapseTooltip;

		[SerializeField]
		private InputDeviceFilterComponent _backButtonPromptParent;

		[SerializeField]
		private LocalisedString _locMaximiseMenu;

		[SerializeField]
		private LocalisedString _locMinimiseMenu;

		[SerializeField]
		private ListSearchBarUI _listSearchBarUI;

		[SerializeField]
		private HubMenuListSortFilterUI _sortFilterUI;

		[SerializeField]
		private ScrollViewContent _scrollViewContent;

		[SerializeField]
		private ScrollViewItem _rowItemPrefab;

		[SerializeField]
		private ListMenuFilters _filters;

		[SerializeField]
		private int _poolSize;

		[SerializeField]
		private ItemsListFilter _filterFavorites;

		[SerializeField]
		private ListMenuFilter _listFilterFavorite;

		[SerializeField]
		protected HubMenuInputPrompt _inputPrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _sendForExtraTuitionPrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _sendForPastoralCarePrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _selectStudentPrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _inspectStudentMoodPrompt;

		private CharacterManager _characterManager;

		private HUDManager _hudManager;

		private StudentListUI.Tab _currentTab;

		private bool _collapsed;

		private int _selectedRowIndex;

		private StudentListUI.EInputPromptState _inputPromptState;

		private HubMenuListSortFilter _sortFilter;

		private HubMenuListSortFilterUI _activeFilterUI;

		private readonly List<StudentListUI_Row.Data> _data;

		/// <summary>
		/// A HashSet, so each CourseDefinition is held at most once however many times it is added.
		/// </summary>
		private readonly HashSet<CourseDefinition> _courseTypes;

		private readonly List<ListMenuFilter> _courseTypeFilters;

		private bool _eventsRegistered;

		protected override bool CloseOnBackPressed
		{
			get
			{
				return false;
			}
		}

		public override bool IgnoreCloseRequestFrom(IHUDElement element)
		{
			return false;
		}

		protected override void Awake()
		{
		}

		protected override void OnDestroy()
		{
		}

		public void Setup()
		{
		}

		public override void OpenMenu()
		{
		}

		public void ShortcutPressed()
		{
		}

		private static void OnControllerTypeChanged(ControllerType newType)
		{
		}

		private void OnCloseFilters()
		{
		}

		private void NullActiveFilter()
		{
		}

		public override void CloseMenu(IHUDElement requestFrom = null)
		{
		}

		private void RegisterEvents()
		{
		}

		private void UnregisterEvents()
		{
		}

		private void SelectAll()
		{
		}

		private void SelectFirstYears()
		{
		}

		private void SelectSecondYears()
		{
		}

		private void SelectThirdYears()
		{
		}

		private void SelectFourthYears()
		{
		}

		private void SelectTab(StudentListUI.Tab tab, bool force = false)
		{
		}

		/// <summary>
		/// Scans _tabs linearly and returns the first entry whose TabType equals tab. For example,
		/// with entries ordered [All, Y2, Y1], GetTab(Y1) checks All, then Y2, and returns the
		/// entry at index 2. _tabs must hold at least one entry, because index 0 is read before the
		/// loop and an empty array throws IndexOutOfRangeException.
		/// </summary>
		private StudentListUI.TabWithData GetTab(StudentListUI.Tab tab, out bool isValid)
		{
			// Used as the fallback when no entry matches, so an unknown tab resolves to the first
			// configured entry.
			StudentListUI.TabWithData result = this._tabs[0];
			// Set to true on every path, whether or not a match was found.
			isValid = true;
			for (int num = 0; num < this._tabs.Length; num++)
			{
				if (this._tabs[num].TabType == tab)
				{
					result = this._tabs[num];
					// Stops at the first match, so if TabType values are duplicated the later
					// entries are never returned.
					break;
				}
			}
			return result;
		}

		public override void UpdateInput()
		{
		}

		private void OnFilterSelected(List<ItemsListFilterBase> itemsListFilters)
		{
		}

		public bool IsCollapsed()
		{
			return false;
		}

		public void OnToggleTableSize()
		{
		}

		private void OnStudentArrived(Arrived e)
		{
		}

		private void OnStudentLeft(JALTETOR.CharacterEvents.Student.Destroyed e)
		{
		}

		private void OnStudentToggleFavourite(ToggleFavourite e)
		{
		}

		public int GetItemDataCount()
		{
			return 0;
		}

		public ScrollViewItem GetItemPrefab()
		{
			return null;
		}

		public ScrollViewItem.IData GetItemData(int index)
		{
			return null;
		}

		public void OnItemCreated(ScrollViewItem scrollViewItem)
		{
		}

		private void RefreshFilters()
		{
		}

		private void RefreshTabs()
		{
		}

		private void RefreshListData()
		{
		}

		private void OnRefreshComplete()
		{
		}

		private void PopulateStudentData(int yearIndex)
		{
		}

		private void CountStudents()
		{
		}

		private void OnHudFocusChanged(IHUDElement element)
		{
		}

		public void SelectRow(int rowIndex)
		{
		}

		private void OnSearchValueChanged(string text)
		{
		}

		private void HandleInputPrompts(UINavigationFocus currentFocus)
		{
		}

		private enum EInputPromptState
		{
			None = 0,
			StudentIdent = 1,
			StudentHappiness = 2,
			NonActionable = 3
		}

		/// <summary>
		/// Values run from 0 to 4, with All followed by one value per year.
		/// </summary>
		private enum Tab
		{
			All = 0,
			Y1 = 1,
			Y2 = 2,
			Y3 = 3,
			Y4 = 4
		}

		[Serializable]
		private struct TabWithData
		{
			public StudentListUI.Tab TabType;

			public UITab TabElement;

			public TMP_Text CountLabel;

			public int StudentCount;
		}
	}
}
