/*
 * Level filter panel for a leaderboard, built as a Unity component. Buttons, a filter item prefab,
 * an animator and a list root are set in the inspector and sit beside per-level filter state.
 * Other components learn of opening, closing and filter changes through three public Action
 * fields.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using static BELLENO.Core.PlatformUtils;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
	public class LeaderboardFilterUI : MonoBehaviour
	{
		public bool IsOpen
		{
			get { return default(bool); }
		}

		private void Awake()
		{
		}

		public void Setup(MenuBase menuBase)
		{
		}

		public void Open(global::BELLENO.Core.UI.UINavigationFocus returnFocus)
		{
		}

		public void Close()
		{
		}

		public global::BELLENO.Core.UI.UINavigationFocus GetFocus()
		{
			return null;
		}

		public void UpdateInput()
		{
		}

		private void ShowFilters()
		{
		}

		private void ClearFilterList()
		{
		}

		private void OnReset()
		{
		}

		private void OnToggleFilter()
		{
		}

		/// <summary>
		/// GetLevelList returns the level IDs as a list, while GetFilteredLevel returns a single
		/// level ID.
		/// </summary>
		public List<int> GetLevelList()
		{
			return null;
		}

		public int GetFilteredLevel()
		{
			return default(int);
		}

		private void InitialiseFilterData()
		{
		}

		/// <summary>
		/// The two SetFilter overloads differ in input: this one names a level ID and an explicit
		/// on/off state, and the other takes a filter item component.
		/// </summary>
		private void SetFilter(int levelID, bool state)
		{
		}

		private void SetFilter(LeaderboardFilterItemUI filterItem)
		{
		}

		private void RebuildActiveLevelList()
		{
		}

		private void RefreshFilterItemsStatus()
		{
		}

		static LeaderboardFilterUI()
		{
		}

		/// <summary>
		/// SerializeField fields are filled from the Unity inspector or prefab, not assigned in
		/// this class.
		/// </summary>
		[SerializeField]
		private UIButton _buttonOpenFilters;

		[SerializeField]
		private UIButton _buttonReset;

		[SerializeField]
		private LeaderboardFilterItemUI _filterItemPrefab;

		[SerializeField]
		private Animator _animator;

		[SerializeField]
		private Transform _rootSubFilterList;

		private HubMenuListSortFilter _sortFilter;

		/// <summary>
		/// These are public delegate fields, so any component may assign, replace or invoke them.
		/// Each is null until something assigns it.
		/// </summary>
		public Action OnCloseFilters;

		public Action OnOpenFilters;

		public Action OnFiltersChanged;

		private List<LeaderboardFilterItemUI> _filterUIs;

		private List<int> _activeLevelList;

		/// <summary>
		/// Maps a level ID to an on/off flag, and a Dictionary keeps at most one entry per ID.
		/// </summary>
		private Dictionary<int, bool> _filterDictionary;

		private bool _isOpen;

		/// <summary>
		/// Because this is static readonly, only a static field initializer or the static
		/// constructor can assign it.
		/// </summary>
		private static readonly int CLOSED_PARAM;

		private MenuBase _menuBase;

		private int _selectedFilter;

		private bool _showAIRivals;

		private bool _showOnlinePlayers;

		private UINavigationFocus _returnFocus;
	}
}
