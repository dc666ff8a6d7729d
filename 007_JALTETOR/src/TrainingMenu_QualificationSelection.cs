/*
 * Shows a scrollable list of a staff member's trainable, in-training and earned qualifications,
 * and lets the player pick which one the staff member trains. Setup links the panel to the parent
 * training menu and the sort filter. Show then runs Init (photo, name, qualification widgets),
 * RefreshListData (builds and sorts the TrainingData rows) and ResetFocus, in that order. The
 * class is also the scroll view's data provider, so the scroll view reads rows back from the
 * shared _data list through GetItemDataCount and GetItemData. OnQualificationSelected starts,
 * switches or stops training through the training manager and the parent menu, then redraws the
 * staff panel.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Addressables;
using BELLENO.Core.Input;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using BELLENO.Core.UI.ScrollView;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

namespace JALTETOR
{
    public class TrainingMenu_QualificationSelection : MonoBehaviour, IScrollViewContentDataProvider
    {
        [SerializeField]
        private HubMenuListSortFilterUI _sortFilterUI;
        [SerializeField]
        private ScrollViewContent _scrollViewContent;
        [SerializeField]
        private ScrollViewItem _rowItemPrefab;
        /// <summary>
        /// Passed to the scroll view's Setup in Awake as its pool size, so a change only counts if
        /// it is made before Awake runs.
        /// </summary>
        [SerializeField]
        private int _poolSize = 8;
        [SerializeField]
        private StaffPhotoUI _photoUI;
        [SerializeField]
        private Image _staffTypeIcon;
        [SerializeField]
        private TMP_Text _nameLabel;
        [SerializeField]
        private UIButton _backToListButton;
        /// <summary>
        /// Init and RefreshStaffInfo init every widget with the staff member, Cleanup destroys
        /// them, and GetFirstListElement falls back to element 0, so the array must not be empty
        /// when there is no sort filter button.
        /// </summary>
        [SerializeField]
        private WidgetQualificationUI[] _qualificationsElements;
        /// <summary>
        /// Marked dirty after every staff info update so they lay out the new name and widgets.
        /// </summary>
        [SerializeField]
        private PelteNiaLayoutGroup[] _staffInfoLayoutGroups;

        /// <summary>
        /// Set by Init and read by RefreshListData, Cleanup and the selection handlers, which all
        /// assume it is not null.
        /// </summary>
        private StaffInstance _staff;
        /// <summary>
        /// Cleanup resets it to All.
        /// </summary>
        private EFilter _filter;
        private SpriteAsyncOperationHandle _staffTypeIconOperationHandle;
        private TrainingMenu _parentMenu;
        private HubMenuListSortFilter _sortFilter;
        /// <summary>
        /// Closed and cleared by NullActiveFilter on any sub-menu switch and in Cleanup.
        /// </summary>
        private HubMenuListSortFilterUI _activeFilterUI;
        /// <summary>
        /// Rows the scroll view reads by index; RefreshListData rebuilds them from scratch and
        /// Cleanup empties them.
        /// </summary>
        private readonly List<TrainingData> _data = new List<TrainingData>();
        /// <summary>
        /// Taken from the input manager in Awake and read by UpdateInput for the close action, so
        /// UpdateInput must not run before Awake.
        /// </summary>
        private InputActions.HUDActions _hudActions;

        /// <summary>
        /// Always false, whatever state the filter UI is in.
        /// </summary>
        public bool IsSortFilterUIActive => false;
        private void Awake()
        {
            _hudActions = InputManager.Instance.Controls.HUD;
            RegisterEvents();
            _scrollViewContent.Setup(_poolSize, this);
        }
        /// <summary>
        /// Focus target for the top of the panel: the sort filter button when one exists, otherwise
        /// whatever the first qualification widget reports. Callers use ?. on the result, so they
        /// allow for it being null.
        /// </summary>
        private UINavigationFocus GetFirstListElement()
        {
            UINavigationFocus uINavigationFocus = null;
            if (_sortFilterUI.SortFilterButton != null) return _sortFilterUI.SortFilterButton.uiNavigationFocus;
            uINavigationFocus = _qualificationsElements[0].GetFirstListElement();
            return uINavigationFocus;
        }
        public int GetItemDataCount() => _data.Count;

        public ScrollViewItem GetItemPrefab() => _rowItemPrefab;

        /// <summary>
        /// index must lie in 0..GetItemDataCount()-1, or the List indexer throws.
        /// </summary>
        public ScrollViewItem.IData GetItemData(int index) => _data[index];

        public void OnItemCreated(ScrollViewItem scrollViewItem) { }

        /// <summary>
        /// After the rows are rebuilt, focus returns to the top element. Nothing happens when there
        /// is no such element.
        /// </summary>
        private void OnItemsRefreshed()
        {
            UINavigationFocus firstListElement = GetFirstListElement();
            firstListElement?.RequestFocus(UINavigationFocus.Method.Directional, null);
        }

        private void OnScrolled() { }

        private void RegisterEvents()
        {
        }

        private void UnregisterEvents()
        {
            _scrollViewContent.OnItemsRefreshed -= OnItemsRefreshed;
            _sortFilterUI.OnSortFilterEmpty -= OnSubMenuSwitched;
            _sortFilterUI.OnMenuShown -= OnScrolled;
            _sortFilterUI.OnSelectSortFilter -= OnSubMenuSwitched;
        }

        /// <summary>
        /// The sub-menu value is ignored; any switch just closes the open filter UI.
        /// </summary>
        private void OnSubMenuSwitched(TrainingMenu.TrainingSubMenu subMenu)
        {
            NullActiveFilter();
        }

        private void NullActiveFilter()
        {
            _activeFilterUI?.Close();
            _activeFilterUI = null;
        }

        private void OnDestroy() => UnregisterEvents();

        /// <summary>
        /// Must run before Show, because RefreshListData reads _parentMenu for the room type and
        /// for the qualification already chosen. It also points the filter UI at the
        /// training-screen qualification filter.
        /// </summary>
        public void Setup(TrainingMenu parentMenu)
        {
            _parentMenu = parentMenu;
            _sortFilter = SortFilterManager.TRAININGSCREEN_QUALIFICATIONS;
            _sortFilterUI.Initialise(_sortFilter);
        }

        /// <summary>
        /// Created lazily the first time Actions is read. It is a separate instance from
        /// _hudActions, which UpdateInput reads.
        /// </summary>
        private InputActions.HUDActions _actions;

        /// <summary> The input actions that take focus while the list is focused. </summary>
        public InputActions.HUDActions Actions => _actions ??= new InputActions.HUDActions();

        public bool HasFocus { get; set; }

        /// <summary> Destroys this panel's GameObject (the training menu does it when it is destroyed). </summary>
        public void Destroy() => UnityEngine.Object.Destroy(gameObject);

        /// <summary> Raised once the list has closed. </summary>
        public event Action OnCloseComplete;

        /// <summary> Opens the list for the staff member. </summary>
        public void Show(StaffInstance staff)
        {
            // The object is activated first so its widgets and scroll view are active before Init
            // fills them and RefreshListData refreshes the rows.
            gameObject.SetActive(true);
            Init(staff);
            RefreshListData();
            // Runs last so focus lands on elements that already reflect this staff member.
            ResetFocus();
        }

        /// <summary>
        /// Hides with no transition and raises OnCloseComplete at once.
        /// </summary>
        public void HideInstant()
        {
            gameObject.SetActive(false);
            OnCloseComplete?.Invoke();
        }

        /// <summary> Rebuilds the rows after a training was started or cancelled. </summary>
        public void UpdateQualificationItems()
        {
            // Until a staff member has been set by Init there is nothing to list, so the call does
            // nothing.
            if (_staff != null)
                RefreshListData();
        }

        /// <summary>
        /// Fills only the staff panel and leaves the rows alone, which is why Show calls
        /// RefreshListData after it.
        /// </summary>
        public void Init(StaffInstance staff)
        {
            _staff = staff;
            _photoUI.Init(staff);
            _staffTypeIcon.sprite = DataUtils.GetStaffTypeIconLarge(staff.Definition.Type);
            _nameLabel.text = staff.Definition.DisplayName;
            for (int i = 0; i < _qualificationsElements.Length; i++)
                _qualificationsElements[i].Init(staff);
            var pelteNiaLayoutGroupsLength = _staffInfoLayoutGroups.Length;
            // Marked dirty after the text and widgets change, so the groups lay out the new
            // content.
            for (int j = 0; j < pelteNiaLayoutGroupsLength; j++)
                _staffInfoLayoutGroups[j].MarkDirty();
        }

        /// <summary>
        /// Calls Jump on the scroll view, then focuses the top element if there is one.
        /// </summary>
        private void SetInitialFocus()
        {
            _scrollViewContent.Jump();
            UINavigationFocus firstListElement = GetFirstListElement();
            firstListElement?.RequestFocus(UINavigationFocus.Method.Directional, null);
        }

        /// <summary>
        /// Tears the panel down. _staff must have been set by Init, or the UpdateState call throws.
        /// The qualification widgets are destroyed here, so Init must run again before the panel is
        /// shown.
        /// </summary>
        public void Cleanup()
        {
            NullActiveFilter();
            _filter = EFilter.All;
            // Cleanup expects the sort filter button to be assigned.
            _sortFilterUI.SortFilterButton.SetIsToggled(null, false);
            _scrollViewContent.Clear();
            PlayerData currentPlayerData = PlayerData.GetCurrentPlayerData();
            // Brings the staff member's state in line with the course manager before the panel is
            // left.
            _staff.UpdateState(currentPlayerData.CourseManager);
            for (int i = 0; i < _qualificationsElements.Length; i++)
                _qualificationsElements[i].Destroy();
            _data.Clear();
        }

        public void UpdateInput()
        {
            // Pressing close pops this panel off the UI stack.
            if(_hudActions.close.WasPressedThisFrame())
            {
                CloseQualificationSelect();
                return;
            }
        }

        public void ResetFocus()
        {
            SetInitialFocus();
            // Makes the scroll view update its rows on its next pass.
            _scrollViewContent.forceUpdate = true;
        }

        /// <summary>
        /// Works like Init, but first updates the staff state from the course manager and leaves
        /// the photo as it is. OnQualificationSelected uses it after training changes.
        /// </summary>
        private void RefreshStaffInfo()
        {
            _staff.UpdateState(PlayerData.GetCurrentPlayerData().CourseManager);
            _staffTypeIcon.sprite = DataUtils.GetStaffTypeIconLarge(_staff.Definition.Type);
            _nameLabel.text = _staff.Definition.DisplayName;
            for (int i = 0; i < _qualificationsElements.Length; i++)
                _qualificationsElements[i].Init(_staff);
            var pelteNiaLayoutGroupsLength = _staffInfoLayoutGroups.Length;
            for (int j = 0; j < pelteNiaLayoutGroupsLength; j++)
                _staffInfoLayoutGroups[j].MarkDirty();
        }

        /// <summary>
        /// Tells each widget which qualification is being learned. The value is null when the staff
        /// member has no job.
        /// </summary>
        private void RefreshQualificationButtonStates(QualificationDefinition selectedQualification)
        {
            foreach (WidgetQualificationUI widgetQualificationUi in _qualificationsElements)
            {
                widgetQualificationUi.IsLearningQualification(selectedQualification);
            }
        }

        /// <summary>
        /// Builds the rows in three passes over the staff member: qualifications not yet earned,
        /// learned ones still in progress, then earned ones. It then sorts the rows. Unearned rows
        /// whose requirement check returns Locked are left out.
        /// </summary>
        private void RefreshListData()
        {
            // The room type is only known when the parent menu is a TrainingMenu_Selection.
            // Otherwise None is passed to the requirement check.
            RoomType roomType = RoomType.None;
            if(_parentMenu is TrainingMenu_Selection trainingMenu)
			{
                roomType = trainingMenu.Room.Type;
            }

            PlayerData currentPlayerData = PlayerData.GetCurrentPlayerData();
            _data.Clear();
            CourseManager courseManager = currentPlayerData.CourseManager;
            INT_ItemManager itemManager = currentPlayerData.ItemManager;

            Roster<Qualification> trainableEnumerator = _staff.Qualifications.Enumerator;
            while (trainableEnumerator.MoveNext())
            {
                Qualification qualification = trainableEnumerator.Current;
                if(!qualification.Qualified)
                {
                    GameItemDefinition missingItemRef = null;
                    bool missingRoom = false;
                    // Besides the requirement type, the call reports through out parameters which
                    // item is missing and whether the room is missing.
                    bool isLocked = qualification.Definition.GetMissingRequirementsForTraining(courseManager, itemManager, roomType, out missingItemRef, out missingRoom) == QualificationDefinition.ETrainRequirementType.Locked;
                    if (!isLocked)
                    {
                        // Linear search by definition, so each definition yields at most one row
                        // from this pass.
                        bool isAlreadyAdded = false;
                        int numItems = _data.Count;
                        for (int i = 0; i < numItems; i++)
                        {
                            TrainingData data = _data[i];
                            if (data == null)
                            {
                                continue;
                            }

                            if (data.Qualification == qualification.Definition)
                            {
                                isAlreadyAdded = true;
                                break;
                            }
                        }

                        if (!isAlreadyAdded)
                        {
                            TrainingData qualificationData = new TrainingData();
                            qualificationData.Qualification = qualification.Definition;
                            qualificationData.IsSelected = _parentMenu.CurrentQualification == qualification.Definition;
                            // isLocked is false inside this branch, so rows from this pass are
                            // never marked locked.
                            qualificationData.IsLocked = isLocked;
                            qualificationData.IsLearned = false;
                            qualificationData.MissingItem = missingItemRef;
                            // The row records the room type only when the room is what is missing;
                            // otherwise it stores None. The row item uses this to decide whether
                            // to show its missing marker.
                            qualificationData.MissingRoom = !missingRoom ? RoomType.None : roomType;
                            qualificationData.TrainingCost = qualification.Definition.TrainingCost(_staff);
                            _data.Add(qualificationData);
                        }
                    }
                }
            }

            // Second pass: learned qualifications still in progress. They are checked with
            // RoomType.None, so the room plays no part in this pass.
            Roster<QualificationInstance> inProgressEnumerator = _staff.LearnedQualifications.Enumerator;
            while (inProgressEnumerator.MoveNext())
            {
                QualificationInstance learnedQualification = inProgressEnumerator.Current;
                if(!learnedQualification.Qualified)
                {
                    bool isLocked = learnedQualification.Def.GetMissingRequirementsForTraining(courseManager, itemManager, RoomType.None, out _, out _) == QualificationDefinition.ETrainRequirementType.Locked;
                    if (!isLocked)
                    {
                        TrainingData dataLearning = new TrainingData();
                        dataLearning.Qualification = learnedQualification.Def;
                        dataLearning.Index = _data.Count;
                        dataLearning.IsSelected = _parentMenu.CurrentQualification == learnedQualification.Def;
                        dataLearning.IsLocked = isLocked;
                        dataLearning.IsLearned = false;
                        dataLearning.TrainingCost = learnedQualification.Def.TrainingCost(_staff);
                        _data.Add(dataLearning);
                    }
                }
            }

            // Third pass: every earned qualification becomes a learned, unlocked row with no cost
            // or missing requirement set.
            Roster<Qualification> qualifiedEnumerator = _staff.Qualifications.Enumerator;
            while (qualifiedEnumerator.MoveNext())
            {
                Qualification qualification = qualifiedEnumerator.Current;
                if (qualification.Qualified)
                {
                    TrainingData dataLearned = new TrainingData();
                    dataLearned.Qualification = qualification.Definition;
                    dataLearned.Index = _data.Count;
                    dataLearned.IsSelected = _parentMenu.CurrentQualification == qualification.Definition;
                    dataLearned.IsLocked = false;
                    dataLearned.IsLearned = true;
                    _data.Add(dataLearned);
                }
            }

            // Rows are compared by the difference of their GetSortOrder values. For example, an
            // earned certificate (1000) against a non-certificate (-1000) gives 2000, so the
            // certificate sorts after it. List.Sort is unstable, so rows with equal order end up
            // in no fixed order.
            _data.Sort((data1, data2) => GetSortOrder(data1.Qualification, courseManager) - GetSortOrder(data2.Qualification, courseManager));
            // The scroll view then reads the new rows back through the data provider methods.
            _scrollViewContent.RefreshItems();
        }

        /// <summary>
        /// Non-certificate qualifications come first (-1000), then certificates not yet earned
        /// (-10), then earned certificates (1000). The values are small, so the subtraction in the
        /// sort cannot overflow.
        /// </summary>
        private static int GetSortOrder(QualificationDefinition qualification, CourseManager courseManager)
        {
            int order;
            if (qualification is not CertificateQualificationDefinition)
            {
                order = -1000;
            }
            else if (qualification.IsQualified(courseManager))
            {
                order = 1000;
            }
            else
            {
                order = -10;
            }
            return order;
        }

        /// <summary>
        /// Expects at least one row when the sort filter button exists, since it reads child 0. It
        /// also expects at least two qualification widgets, since it sets element 1's Up link.
        /// </summary>
        private void BuildNavigation()
        {
            int index = 0;
            if (_sortFilterUI.SortFilterButton != null)
            {
                // Down from the sort filter button goes to the first row.
                _sortFilterUI.SortFilterButton.uiNavigationFocus.Navigation = new UINavigation()
                {
                    Delta = UINavigation.Direction.Down,
                    NextSelectableInDirection = _scrollViewContent.GetChild(index).GetComponent<UIButton>().uiNavigationFocus
                };

                // Up from the second qualification widget goes back to the sort filter button.
                _qualificationsElements[index + 1].NavigationFocus.Navigation = new UINavigation()
                {
                    Delta = UINavigation.Direction.Up,
                    NextSelectableInDirection = _sortFilterUI.SortFilterButton.uiNavigationFocus
                };
            }

            // Chains each row's Down to the next; the last row points Down at itself so focus
            // stays put. A single row is treated as the last row.
            while (index < _scrollViewContent.ItemCount)
            {
                if (index == 0 && _scrollViewContent.ItemCount > 1)
                {
                    ScrollViewItem row = _scrollViewContent.GetChild(index);
                    UINavigationFocus rowFocus = row.NavigationFocus;
                    UINavigation navigation = new UINavigation();
                    navigation.Delta = UINavigation.Direction.Down;
                    ScrollViewItem nextRow = _scrollViewContent.GetChild(index + 1);
                    navigation.NextSelectableInDirection = nextRow.NavigationFocus;
                    rowFocus.Navigation = navigation;
                }
                else
                {
                    if (index == _scrollViewContent.ItemCount - 1)
                    {
                        ScrollViewItem row = _scrollViewContent.GetChild(index);
                        UINavigationFocus rowFocus = row.NavigationFocus;
                        UINavigation navigation = new UINavigation();
                        navigation.Delta = UINavigation.Direction.Down;
                        ScrollViewItem sameRow = _scrollViewContent.GetChild(index);
                        navigation.NextSelectableInDirection = sameRow.NavigationFocus;
                        rowFocus.Navigation = navigation;
                    }
                    else
                    {
                        ScrollViewItem row = _scrollViewContent.GetChild(index);
                        UINavigationFocus rowFocus = row.NavigationFocus;
                        UINavigation navigation = new UINavigation();
                        navigation.Delta = UINavigation.Direction.Down;
                        ScrollViewItem nextRow = _scrollViewContent.GetChild(index + 1);
                        navigation.NextSelectableInDirection = nextRow.NavigationFocus;
                        rowFocus.Navigation = navigation;
                    }
                }
                ++index;
            }
        }

        /// <summary>
        /// Picking the qualification the staff member already trains for stops training by passing
        /// null; any other pick switches training to it. If the staff member has no job and the
        /// pick is null, the two sides are equal, so training is reset. In every case the parent
        /// menu is told, then the staff panel, widget states and filter UI are refreshed.
        /// </summary>
        private void OnQualificationSelected(QualificationDefinition qualification)
        {
            if (qualification != _staff.Job?.Qualification)
            {
                Game.TrainingManager.ChangeOrResetStaffTraining(_staff, qualification);

                _parentMenu.UpdateStaff(_staff);
            }
            else
            {
                Game.TrainingManager.ChangeOrResetStaffTraining(_staff, null);

                _parentMenu.UpdateStaff(_staff);
            }
            RefreshStaffInfo();
            // Passes the qualification of the new job, or null once training has stopped.
            RefreshQualificationButtonStates(_staff.Job?.Qualification);
            // Overview is passed only because the handler needs a value; the call just closes the
            // filter UI.
            OnSubMenuSwitched(TrainingMenu.TrainingSubMenu.Overview);
        }

        /// <summary>
        /// Pops this panel off the UI manager's stack by its type.
        /// </summary>
        private void CloseQualificationSelect()
		{
            UIManager.PopPanel<TrainingMenu_QualificationSelection>();
        }

        private enum EFilter
        {
            All,
            Staff,
            General
        }
    }
}
