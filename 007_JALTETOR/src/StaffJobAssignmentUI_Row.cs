/*
 * A scroll-view row for one staff member in the job assignment list. It overrides ScrollViewItem's
 * NavigationFocus, Refresh and OnNavigationSet, and it keeps the row's current
 * StaffListCommon.RowData. Its inspector references cover the name button, photo, staff type icon,
 * name label, qualification widgets, three localised terms, one checkbox per job and a navigation
 * focus array. It keeps three sprite load handles.
 */
using TMPro;
using BELLENO.Core.Addressables;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR
{
    public class StaffJobAssignmentUI_Row : ScrollViewItem
    {
        public override UINavigationFocus NavigationFocus { get; }

        public UINavigationFocus StaffIdent { get; }

        public WidgetQualificationUI QualificationOne { get; }

        public WidgetQualificationUI QualificationTwo { get; }

        public WidgetQualificationUI QualificationThree { get; }

        public void Awake()
        {
        }

        private void OnEnable()
        {
        }

        private void OnDisable()
        {
        }

        private void OnJobExclusionChanged(CharacterEvents.Staff.JobExclusionChanged e)
        {
        }

        private void ToggleTooltipProvider(int toggleIndex, Tooltip tooltip)
        {
        }

        private void OnDestroy()
        {
        }

        /// <summary>
        /// The data arrives typed as ScrollViewItem.IData; StaffListCommon.RowData implements that
        /// interface and is the type kept in _currentData.
        /// </summary>
        public override void Refresh(ScrollViewItem.IData dataIn)
        {
        }

        private void RefreshJobAssignments()
        {
        }

        private void Update()
        {
        }

        private void OnStaffNameClicked()
        {
        }

        private void OnStaffPickupClicked()
        {
        }

        private void SelectStaffMember()
        {
        }

        /// <summary>
        /// Receives the neighbouring items on all four sides; the private AddNavigationUp and
        /// AddNavigationDown take a neighbouring row of this same type.
        /// </summary>
        public override void OnNavigationSet(ScrollViewItem up, ScrollViewItem down, ScrollViewItem left, ScrollViewItem right)
        {
        }

        /// <summary>
        /// As written, this returns false for every row.
        /// </summary>
        public bool IsStaffOnBreak()
        {
            return false;
        }

        public void Pickup()
        {
        }

        /// <summary>
        /// As written, this returns false for any focus passed in.
        /// </summary>
        public bool IsFocusAnAssignableJobCheckbox(UINavigationFocus focus)
        {
            return false;
        }

        private void AddNavigationUp(StaffJobAssignmentUI_Row rowAbove)
        {
        }

        private void AddNavigationDown(StaffJobAssignmentUI_Row rowBelow)
        {
        }

        [SerializeField]
        private UIButton _nameElement;

        [SerializeField]
        private StaffPhotoUI _photoUI;

        [SerializeField]
        private Image _staffTypeIcon;

        [SerializeField]
        private TMP_Text _nameLabel;

        [SerializeField]
        private WidgetQualifications _widgetQualifications;

        /// <summary>
        /// Three separate terms for the allowed, not-allowed and not-qualified labels.
        /// </summary>
        [SerializeField]
        private LocalisedString _allowedTerm;

        [SerializeField]
        private LocalisedString _notAllowedTerm;

        [SerializeField]
        private LocalisedString _notQualifiedTerm;

        /// <summary>
        /// An array of checkbox cells of type StaffJobAssignmentUI_Checkbox.
        /// </summary>
        [SerializeField]
        private StaffJobAssignmentUI_Checkbox[] _assignmentToggles;

        [SerializeField]
        private GameObject _requiredRowGameObject;

        [SerializeField]
        private UINavigationFocus[] _navigation;

        private StaffListCommon.RowData _currentData;

        /// <summary>
        /// One handle is kept for each of three sprites on the row: the staff type icon, a status
        /// icon and a happiness image.
        /// </summary>
        private SpriteAsyncOperationHandle _staffTypeIconOperationHandle;

        private SpriteAsyncOperationHandle _statusIconOperationHandle;

        private SpriteAsyncOperationHandle _happinessImageOperationHandle;
    }
}
