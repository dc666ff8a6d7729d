/*
 * Leaderboard menu on an animated menu base that also feeds a pooled scroll view of rows through
 * the IScrollViewContentDataProvider methods. Tabs in the inspector pair a leaderboard kind with
 * its UI tab, icon, localised name and colour. Rows are gathered as tuples of platform player, AI
 * entry and academic score. Three podium components hold the top places, and a LeaderboardFilterUI
 * supplies level filtering, with open, close and change handlers declared here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using static BELLENO.Core.PlatformUtils;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class LeaderboardUI : AnimatedMenuBase, IScrollViewContentDataProvider
	{
		public override bool ShouldCloseOnCloseInput
		{
			get { return default(bool); }
		}

		protected override void Awake()
		{
		}

		protected override void OnDestroy()
		{
		}

		public override void OpenMenu()
		{
		}

		private void OnLatestOnlineData()
		{
		}

		/// <summary>
		/// Because of [Optional], C# callers can leave out requestFrom, and it then receives null,
		/// the default for this reference type.
		/// </summary>
		public override void CloseMenu([Optional] IHUDElement requestFrom)
		{
		}

		public override void UpdateInput()
		{
		}

		private void OnOpenFilters()
		{
		}

		private void OnCloseFilters()
		{
		}

		private void ShowTab(UniversityLeaderboards tab)
		{
		}

		private void RefreshLeaderboardData(UniversityLeaderboards filter)
		{
		}

		private void GetAcademicData(Metagame metagame)
		{
		}

		/// <summary>
		/// rowList is passed by ref, so the method acts on the caller's own variable. Each tuple
		/// holds a platform player, an AI entry and an academic score.
		/// </summary>
		private void AddAIScoreEntry(LeaderboardAIInfo playerInfo, string campusName, float score, int levelID, ref List<Tuple<IPlatformPlayerInfo, LeaderboardAIInfo, LeaderboardUI.AcademicScoreInfo>> rowList)
		{
		}

		private void AddScoreEntry(Metagame metagame, IPlatformPlayerInfo playerInfo, OnlineMetadata metadata, bool isMetagameStat, ref List<Tuple<IPlatformPlayerInfo, LeaderboardAIInfo, LeaderboardUI.AcademicScoreInfo>> rowList)
		{
		}

		private void SetPodium(LeaderboardUI_Row.Data data, LeaderboardUI.EPodiumLevel level)
		{
		}

		private void OnItemsRefreshed()
		{
		}

		private void OnInputDeviceChanged(ControllerType type)
		{
		}

		/// <summary>
		/// GetItemDataCount, GetItemPrefab, GetItemData and OnItemCreated together make up the
		/// IScrollViewContentDataProvider contract that a scroll view calls.
		/// </summary>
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

		private void OnLevelFiltersChanged()
		{
		}

		private void RequestRefreshData(UniversityLeaderboards filter)
		{
		}

		private void RefreshConnectivityState(ConnectivityState state)
		{
		}

		public LeaderboardUI()
		{
		}

		private bool _contentUnrestricted;

		/// <summary>
		/// Being readonly fixes the list reference after construction, but its contents can still
		/// be added to or cleared.
		/// </summary>
		private readonly List<LeaderboardUI_Row.Data> _data;

		private LeaderboardFilterUI _activeFilterUI;

		private int _currentTabIndex;

		private UniversityLeaderboards _currentFilter;

		private int _localPlayerIndex;

		private bool _focusFirstItem;

		private bool _justClosedFilterUI;

		/// <summary>
		/// Each entry links one leaderboard value to its UI tab, icon, localised name and colour.
		/// </summary>
		[SerializeField]
		private LeaderboardUI.TabWithData[] _tabs;

		[SerializeField]
		private UniversityLeaderboards _defaultTab;

		[SerializeField]
		private ScrollViewItem _rowPrefab;

		[SerializeField]
		private ScrollViewContent _scrollViewContent;

		[SerializeField]
		private int _poolSize;

		[SerializeField]
		private LeaderboardUI_Podium _goldPodium;

		[SerializeField]
		private LeaderboardUI_Podium _silverPodium;

		[SerializeField]
		private LeaderboardUI_Podium _bronzePodium;

		[SerializeField]
		private PelteNiaLayoutGroup _tabsLayoutGroup;

		[SerializeField]
		private LeaderboardFilterUI _filterUI;

		[SerializeField]
		private Image _scoreIcon;

		[SerializeField]
		private TMP_Text _scoreText;

		[SerializeField]
		private Color _selectedColor;

		[SerializeField]
		private Color _defaultColor;

		private struct AcademicScoreInfo
		{
			public int UniversityId;

			public string FoundationName;

			public string CampusName;

			public float Score;
		}

		/// <summary>
		/// COUNT comes after the three podium levels, so its value is 3. That makes it usable to
		/// size arrays indexed by Gold (0), Silver (1) and Bronze (2).
		/// </summary>
		private enum EPodiumLevel
		{
			Gold,
			Silver,
			Bronze,
			COUNT
		}

		/// <summary>
		/// [Serializable] lets Unity store and edit the _tabs entries in the inspector.
		/// </summary>
		[Serializable]
		private struct TabWithData
		{
			public UniversityLeaderboards Tab;

			public UITab TabElement;

			public Sprite Icon;

			public LocalisedString Name;

			public Color Color;
		}
	}
}
