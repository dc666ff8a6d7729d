/*
 * Declares a courses menu built on AnimatedMenuBase. It holds animator parameter hashes and
 * inspector-assigned widgets for a course-points readout, two page roots with next and previous
 * buttons, and page pip indicators. It also keeps lists of course data and course views.
 * ShouldCloseOnCloseInput is overridden to return false, so anything checking that flag is told
 * not to close this menu on close input.
 */
using System.Collections.Generic;
using I2.Loc;
using TMPro;
using BELLENO.Core.Input;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class StartNewYearMenu : AnimatedMenuBase
    {
        #region Private Constants

        /// <summary>
        /// Hashed once by the static initializer and shared by every instance, so animator calls
        /// can pass ints instead of hashing the parameter name on each call.
        /// </summary>
        private static readonly int ShowParam = Animator.StringToHash("Show");
        private static readonly int HideParam = Animator.StringToHash("Hide");
        private static readonly int NextPageParam = Animator.StringToHash("NextPage");
        private static readonly int PrevPageParam = Animator.StringToHash("PrevPage");

        #endregion

        #region Serialized Fields

        [SerializeField] private TMP_Text _textCurrentCoursePoints;
        /// <summary>
        /// The text colours form a can-spend / cannot-spend pair, and the container image has its
        /// own matching pair a few lines below.
        /// </summary>
        [SerializeField] private Color _coursePointsCanSpendTextColour;
        [SerializeField] private Color _coursePointsCannotSpendTextColour;
        [SerializeField] private Image _currentCoursePointsContainer;
        [SerializeField] private Color _coursePointsCanSpendColour;
        [SerializeField] private Color _coursePointsCannotSpendColour;

        [SerializeField] private UIButton _manageCoursesButton;
        [SerializeField] private UIButton _StartNextYearButton;

        [SerializeField] private LocalisedString _pointsToSpendLocalisedString;

        [SerializeField] private Transform _page0Root;
        [SerializeField] private Transform _page1Root;

        [SerializeField] private UIButton _nextPageButton;
        [SerializeField] private UIButton _previousPageButton;

        [SerializeField] private int _numberOfCoursesPerPage;
        [SerializeField] private CurrentCourseView _courseViewPrefab;

        [SerializeField] private GameObject _pagePipContainer;
        [SerializeField] private PelteNiaLayoutGroup _pagePipLayoutGroup;
        /// <summary>
        /// The pip objects and their highlight objects are separate arrays, so each array is sized
        /// independently in the inspector.
        /// </summary>
        [SerializeField] private GameObject[] _pagePips;
        [SerializeField] private GameObject[] _pagePipHighlights;
        [SerializeField] private Transform _rootTimetableErrors;

        #endregion

        #region Private Fields

        private CourseManager _courseManager;
        private LevelPrefabPool _prefabPool;

        private bool _page0Active;
        private int _currentPageIndex;
        private int _page0DataIndex;
        private int _page1DataIndex;
        private int _lastPageIndex;

        /// <summary>
        /// All four lists are created with the instance, so they start empty rather than null.
        /// </summary>
        private List<CourseConfig> _currentCourses = new();
        private List<CourseConfig> _allCourses = new();
        private List<CurrentCourseView> _page0Elements = new();
        private List<CurrentCourseView> _page1Elements = new();

        #endregion

        #region Public Fields

        /// <summary>
        /// Returns a constant false instead of the base value.
        /// </summary>
        public override bool ShouldCloseOnCloseInput => false;

        #endregion

        #region Public Methods

        public void Setup()
        {
        }

        #endregion

        #region Protected Methods

        protected override void OnDestroy()
        {
        }

        #endregion

        #region Unity Callbacks

        public override void OpenMenu()
        {
        }

        public override void CloseMenu(IHUDElement requestFrom = null)
        {
        }

        #endregion

        #region Private Methods

        private void Cleanup()
        {
        }

        private void OnShowCurrentCourses()
        {
        }

        public override void UpdateInput()
        {
        }

        private void UpdateCoursePoints()
        {
        }

        private void OnSelectManageCourses()
        {
        }

        private void OnSelectStartNextYear()
        {
        }

        private void MoveToNextPage()
        {
        }

        private void MoveToPreviousPage()
        {
        }

        private void PopulatePageElementData(bool targetPage0, int pageIndex)
        {
        }

        private void SortCourses()
        {
        }

        #endregion
    }
}
