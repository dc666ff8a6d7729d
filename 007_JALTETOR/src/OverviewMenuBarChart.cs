/*
 * Defines the data and the scroll-view provider for an overview bar chart. BarLevel pairs a colour
 * with a threshold. BarChartData describes one row: an addressable icon, a name, two maximums, a
 * list of BarData, and a value with a display multiplier. OverviewMenuBarChart feeds such rows to
 * a ScrollViewContent through IScrollViewContentDataProvider, with OverviewMenuBarChartBar as the
 * row prefab. It also keeps TMP_Text number labels under a root transform and shares its
 * serialized level table.
 */
using System.Collections.Generic;
using TMPro;
using JALTETOR.UI;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR
{
    /// <summary>
    /// Marked serializable so that level arrays, such as the chart's _barLevels, can be edited in
    /// the inspector.
    /// </summary>
    [System.Serializable]
    public class BarLevel
    {
        public Color Color;
        public float Threshold;
        public static int GetLevel(BarLevel[] levels, float value) => default;
    }

    /// <summary>
    /// Implements ScrollViewItem.IData so a row can be handed to a bar item's Refresh.
    /// </summary>
    public class BarChartData : ScrollViewItem.IData
    {
        public AssetReferenceAtlasedSprite Icon;
        public string DisplayName;
        public int MaxValue;
        public int DataMaxValue;
        public List<BarData> BarData;
        public float Value;
        public float ValueToDisplayMultiplier;
        public int Index => 0;
    }
    public class OverviewMenuBarChart : MonoBehaviour, IScrollViewContentDataProvider
    {
        [SerializeField]
        private ScrollViewContent _scrollViewContent;

        [SerializeField]
        private OverviewMenuBarChartBar _prefabBar;
        [SerializeField]
        private Transform _rootNumbers;
        [SerializeField]
        private BarLevel[] _barLevels;

        [SerializeField]
        private OverViewMenuBarChartData _dataProvider;

        /// <summary>
        /// Returns the array itself, not a copy, so a caller that changes an element changes the
        /// chart's levels.
        /// </summary>
        public BarLevel[] BarLevels => _barLevels;
        private List<BarChartData> _data;
        private TMP_Text[] _numbers;
        private void Awake() { }
        private void Update() { }
        public void RefreshData() { }
        private void RefreshNumbers() { }
        public int GetItemDataCount() => default;
        /// <summary>
        /// Each row is instantiated from the single serialized bar prefab.
        /// </summary>
        public ScrollViewItem GetItemPrefab() => _prefabBar;
        public ScrollViewItem.IData GetItemData(int index) => null;
        public void OnItemCreated(ScrollViewItem scrollViewItem) { }
    }
}
