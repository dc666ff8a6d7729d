/*
 * Declares one row of a scroll-view list: a ScrollViewItem subclass whose inspector-assigned
 * fields reference buttons, labels, images and bars, plus cached values and four sprite load
 * handles. Refresh receives a ScrollViewItem.IData, and the nested Data class implements that
 * interface with selection, favourite and student fields and an Index. OnNavigationSet receives
 * the four neighbouring items.
 */
using System;
using I2.Loc;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class StudentListUI_Row : ScrollViewItem
    {
        /// <summary>
        /// Multiplying by this maps a 0–100 value onto 0–1, so 75 becomes 0.75.
        /// </summary>
        private const float OneHundredPercentReciprocal = 0.01f;

        [SerializeField] private UIButton _nameElement;
        [SerializeField] private StaffPhotoUI _photoUI;
        [SerializeField] private UIButton _buttonFavorite;
        [SerializeField] private TMP_Text _nameLabel;
        [SerializeField] private UIButton _buttonStatus;
        [SerializeField] private TooltipSpawner _statusTooltip;
        [SerializeField] private Image _statusIcon;
        [SerializeField] private UIButton _buttonYear;
        [SerializeField] private TMP_Text _textYear;
        [SerializeField] private UIButton _buttonGrade;
        [SerializeField] private Image _imageGrade;
        [SerializeField] private TMP_Text _textAssessmentScore;
        [SerializeField] private Image _fillAssessmentScore;
        [SerializeField] private WidgetBarXP _barXP;
        [SerializeField] private Image _courseIcon;
        [SerializeField] private WidgetBar _happinessBar;
        [SerializeField] private Image _happinessImage;
        [SerializeField] private WidgetBar _energyBar;
        /// <summary>
        /// Array of focus targets, filled in the inspector like every other SerializeField here.
        /// </summary>
        [SerializeField] private UINavigationFocus[] _navigation;
        /// <summary>
        /// The Data most recently handed to this row.
        /// </summary>
        private Data _currentData;
        /// <summary>
        /// Last seen course, student, XP level, happiness and energy, kept between refreshes.
        /// </summary>
        private CourseInstance _cachedCourse;
        private ECStudent _cachedStudent;
        private XPLevel _cachedXp;
        private float _cachedHappiness;
        private float _cachedEnergy;
        private string _statusTooltipText;
        /// <summary>
        /// One load handle per sprite-showing image: status icon, happiness image, course icon and
        /// grade image.
        /// </summary>
        private SpriteAsyncOperationHandle _statusIconOperationHandle;
        private SpriteAsyncOperationHandle _happinessImageOperationHandle;
        private SpriteAsyncOperationHandle _courseIconOperationHandle;
        private SpriteAsyncOperationHandle _imageGradeOperationHandle;

        /// <summary>
        /// Get-only auto-property overriding the base member; without a setter it can be assigned
        /// only during construction.
        /// </summary>
        public override UINavigationFocus NavigationFocus
        {
            get;
        }

        public UINavigationFocus StudentIdent
        {
            get;
        }

        public UINavigationFocus HappinessContainer
        {
            get;
        }

        public void Awake()
        {
        }

        public override void Refresh(ScrollViewItem.IData dataIn)
        {
        }

        private void OnDestroy()
        {
        }

        private void OnToggleFavourite()
        {
        }

        private void SelectStudentMood()
        {
        }

        private void SelectStudentEducation()
        {
        }

        private void RefreshCourseYear(int newYear)
        {
        }

        private void SelectStudent()
        {
        }

        public void SetHappinessInteractability(bool interactable)
        {
        }

        public override void OnNavigationSet(ScrollViewItem up, ScrollViewItem down, ScrollViewItem left, ScrollViewItem right)
        {
        }

        /// <summary>
        /// Unlike OnNavigationSet, which takes any ScrollViewItem, this and AddNavigationDown
        /// require a StudentListUI_Row neighbour.
        /// </summary>
        private void AddNavigationUp(StudentListUI_Row rowAbove)
        {
        }

        private void AddNavigationDown(StudentListUI_Row rowBelow)
        {
        }

        private void RefreshStatus()
        {
        }

        private void RefreshMoodAndEnergy()
        {
        }

        private void RefreshCourseInfo()
        {
        }

        private void RefreshAcademicStats()
        {
        }

        private void Update()
        {
        }

        /// <summary>
        /// Row payload; Index is the only read-write property, while the other members are public
        /// fields.
        /// </summary>
        public class Data : ScrollViewItem.IData
        {
            public bool IsSelected;
            public bool IsFavourite;
            public StudentInstance Student;

            public int Index
            {
                get;
                set;
            }
        }
    }
}
