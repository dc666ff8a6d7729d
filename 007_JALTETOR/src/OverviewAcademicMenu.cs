/*
 * Declares an academic overview sub-menu that switches between an average view and a distribution
 * view, tracking the current one in a two-value state. It also serves as a scroll-view data
 * provider. It keeps serialized references to its animator, the two mode buttons, an all-courses
 * score bar and student count text, two scroll view contents with their item prefabs, and a list
 * of overview bars. Its lifecycle, input, selection, caching and refresh methods have empty
 * bodies, and its provider methods report zero items and null prefab and data.
 */
using System.Collections.Generic;
using CalviZa;
using I2.Loc;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Inherits the sub-menu lifecycle (Setup, Activate, Deactivate, UpdateInput) from
    /// OverviewSubMenu and implements IScrollViewContentDataProvider, so a ScrollViewContent can
    /// ask it for an item count, a prefab and per-index data.
    /// </summary>
    public class OverviewAcademicMenu : OverviewSubMenu, IScrollViewContentDataProvider
    {
        private static readonly int ParamEntry;

        private static readonly int ParamToDist;

        private static readonly int ParamToAverage;

        [SerializeField]
        private Animator _animator;

        [SerializeField]
        private UIButton _averageButton;

        [SerializeField]
        private UIButton _distributionButton;

        [SerializeField]
        private TMP_Text _numberOfStudentsForAllCourses;

        [SerializeField]
        private WidgetBar _allCoursesScoreBar;

        [SerializeField]
        private ScrollViewContent _averagesScrollViewContent;

        [SerializeField]
        private OverviewCourseAverageView _courseScorePrefab;

        [SerializeField]
        private UIButton _allCoursesDistributionButton;

        [SerializeField]
        private float _distributionBarFillAnimationTimeSeconds;

        [SerializeField]
        private GameObject _noCoursesWarning;

        [SerializeField]
        private UIButton _noCoursesCourseManagementButton;

        [SerializeField]
        private GameObject _distributionBarsContainer;

        [SerializeField]
        private GameObject _resultsDistributionContainer;

        /// <summary>
        /// A serialized list of OverviewBar references assigned in the Inspector; its length is
        /// fixed by that assignment rather than by code shown here.
        /// </summary>
        [SerializeField]
        private List<OverviewBar> _distributionBars;

        [SerializeField]
        private ScrollViewContent _distributionCourseButtonsScrollViewContent;

        [SerializeField]
        private OverviewCourseDistributionButton _courseDistributionButtonPrefab;

        /// <summary>
        /// Starts as Average because that member is declared first and so has the value 0, the
        /// default for an enum field.
        /// </summary>
        private EState _currentState;

        /// <summary>
        /// An array field with no initializer, so it is null until some code assigns it.
        /// </summary>
        private int[] _statusDistributionBarCounts;

        private CourseLiteDefinition _currentSelectedCourse;

        private readonly List<OverviewCourseAverageView.Data> _courseAveragesData;

        private readonly List<OverviewCourseDistributionButton.Data> _courseDistributionButtonData;

        private bool _refocusSelection;

        private UINavigationFocus _lastKnownFocus;

        private ScrollViewItem _firstItem;

        private List<UIButton> _courseDistributionButtons;

        private void Awake()
        {
        }

        public override void Setup()
        {
        }

        public override void Activate()
        {
        }

        public override void Deactivate()
        {
        }

        public override void UpdateInput(ref UINavigationFocus currentFocus)
        {
        }

        public void OnSelectAverage()
        {
        }

        private void SelectAverageInternal()
        {
        }

        public void OnSelectDistribution()
        {
        }

        private void SelectDistributionInternal()
        {
        }

        /// <summary>
        /// Returns 0, so this provider reports an empty item list regardless of the state.
        /// </summary>
        public int GetItemDataCount()
        {
            return 0;
        }

        /// <summary>
        /// Returns null, so no item prefab is supplied.
        /// </summary>
        public ScrollViewItem GetItemPrefab()
        {
            return null;
        }

        /// <summary>
        /// Returns null for any index, including indexes outside any range.
        /// </summary>
        public ScrollViewItem.IData GetItemData(int index)
        {
            return null;
        }

        public void OnItemCreated(ScrollViewItem scrollViewItem)
        {
        }

        private void OnAveragesItemsRefreshed()
        {
        }

        private void OnDistributionItemsRefreshed()
        {
        }

        private void OnFirstDistributionItemNavSet()
        {
        }

        private void CacheData()
        {
        }

        private void RefreshData()
        {
        }

        private void ClearDistributionCounts()
        {
        }

        private void SetupDistributionBars()
        {
        }

        /// <summary>
        /// Two modes, with Average as 0 and Distribution as 1 by declaration order.
        /// </summary>
        private enum EState
        {
            Average,
            Distribution
        }
    }
}
