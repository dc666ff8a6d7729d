/*
 * Drives a side panel that inspects one course config. SetCourse or Show raises the panel through
 * the animator's Show flag and calls RefreshVisuals. RefreshVisuals fills the texts, starts the
 * icon load, rebuilds the student-type and requirement widgets, draws the difficulty pips and
 * resets the tabs. Tab changes come from the tab buttons' onSelected callbacks or from
 * UpdateInput, which the owner calls with its current focus; both paths go through ActivateTab,
 * which records _currentTab and runs itself again once the old tab's animation ends. Every widget
 * spawned through AddWidget is tracked so that Hide or the next refresh can destroy it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.InputSystem;
using UnityEngine.UI;

namespace JALTETOR
{
	public class CourseManagementMenu_NewCourseInspector : MonoBehaviour
	{
		/// <summary>
		/// Animator bool that stays true while the panel is shown; Hide and Swap below are triggers
		/// fired by ActivateTab when the tab changes.
		/// </summary>
		private static readonly int ShowParam = Animator.StringToHash("Show");

		private static readonly int HideParam = Animator.StringToHash("Hide");

		private static readonly int SwapParam = Animator.StringToHash("Swap");

		[SerializeField]
		private UINavigationFocus _initialFocus;

		[SerializeField]
		private Animator _animator;

		[SerializeField]
		private UIButton _closeButton;

		[SerializeField]
		private TMP_Text _courseName;

		[SerializeField]
		private TMP_Text _courseStartCost;

		[SerializeField]
		private TMP_Text _tabTitle;

		[SerializeField]
		private Image _courseIcon;

		[SerializeField]
		private ScrollRect _contentScroller;

		[SerializeField]
		private UITab _courseInfoTab;

		[SerializeField]
		private GameObject _courseInfoContent;

		[SerializeField]
		private LocalisedString _courseInfoTabTitle;

		[SerializeField]
		private TMP_Text _courseDescription;

		[SerializeField]
		private TMP_Text _tuitionFees;

		[SerializeField]
		private LocalisedString _courseDurationLocalisedString;

		[SerializeField]
		private TMP_Text _courseInfoDuration;

		[SerializeField]
		private WidgetSimpleStudentArchetype _studentArchetypePrefab;

		[SerializeField]
		private RectTransform _rootStudentTypes;

		[SerializeField]
		private UITab _requirementsTab;

		[SerializeField]
		private GameObject _requirementsContent;

		[SerializeField]
		private LocalisedString _requirementsTabTitle;

		[SerializeField]
		private Transform _rootRequirementRooms;

		[SerializeField]
		private Transform _rootRequirementSelfStudy;

		[SerializeField]
		private Transform _rootRequirementQualification;

		[SerializeField]
		private WidgetCourseRequirement _prefabRoomRequired;

		[SerializeField]
		private WidgetCourseRequirement _prefabSelfStudyRequired;

		[SerializeField]
		private WidgetCourseRequirement _prefabQualificationRequired;

		[SerializeField]
		private LocalisedString _qualifiedStaffFormatString;

		[SerializeField]
		private UITab _courseOverviewTab;

		[SerializeField]
		private GameObject _courseOverviewContent;

		[SerializeField]
		private LocalisedString _courseOverviewTabTitle;

		[SerializeField]
		private Image _difficultyBackground;

		[SerializeField]
		private TMP_Text _difficultyText;

		[SerializeField]
		private TMP_Text _courseOverviewDuration;

		[SerializeField]
		private WidgetTextWithIcon _classWidget;

		/// <summary>
		/// Each entry is resized to the same width as the difficulty pip row whenever
		/// RefreshVisuals adds a pip.
		/// </summary>
		[SerializeField]
		private RectTransform[] _rootClassesPerYear;

		private CourseConfig _course;

		private CourseManagementMenu_CourseSelection _parentPage;

		/// <summary>
		/// Holds None, the enum default, until the first ActivateTab call; SelectNewTab steps
		/// through the enum's numeric values from here.
		/// </summary>
		private CourseManagementMenu_NewCourseInspector.ETabState _currentTab;

		private bool _shown;

		private bool _swapping;

		/// <summary>
		/// Normalised scroll position captured by ActivateTab before it swaps content, and restored
		/// at the top of RefreshVisuals.
		/// </summary>
		private float _cachedScrollPosition;

		/// <summary>
		/// Cleared and refilled on every CalculateCourseRequirements call, like the two lists
		/// below.
		/// </summary>
		private List<WidgetCourseRequirement.Data> _rooms = new List<WidgetCourseRequirement.Data>();

		private List<WidgetCourseRequirement.Data> _selfStudy = new List<WidgetCourseRequirement.Data>();

		private List<WidgetCourseRequirement.Data> _qualifications = new List<WidgetCourseRequirement.Data>();

		private WidgetRegistry _widgets;

		/// <summary>
		/// Every widget spawned by AddWidget, so Hide and CalculateCourseRequirements can destroy
		/// the previous set before a new one is built.
		/// </summary>
		private List<Widget> _instantiatedWidgets = new List<Widget>();

		private Action _deselectCourseCallback;

		/// <summary>
		/// Handle of the latest course icon load, released in OnDestroy if it is still valid.
		/// </summary>
		private BELLENO.Core.Addressables.SpriteAsyncOperationHandle _courseIconOperationHandle;

		public UINavigationFocus InitialFocus
		{
			get
			{
				return this._initialFocus;
			}
		}

		public CourseConfig Course
		{
			get
			{
				return this._course;
			}
		}

		private void Awake()
		{
			// AddWidget spawns through this registry, so the component has to sit on the same
			// GameObject as this inspector.
			this._widgets = base.GetComponent<WidgetRegistry>();
		}

		private void OnDestroy()
		{
			if (this._courseIconOperationHandle.IsValid())
			{
				this._courseIconOperationHandle.Release();
			}
		}

		/// <summary>
		/// Stores the owner and the callback that CloseInspector invokes; Cleanup clears both,
		/// after which closing does nothing.
		/// </summary>
		public void Setup(CourseManagementMenu_CourseSelection parentPage, Action DeselectCourse)
		{
			this._parentPage = parentPage;
			this._deselectCourseCallback = DeselectCourse;
		}

		public void Cleanup()
		{
			this._parentPage = null;
			this._deselectCourseCallback = null;
		}

		/// <summary>
		/// Stores the course before refreshing, because RefreshVisuals reads _course throughout.
		/// Show does the same without changing the course, so SetCourse must have run at least once
		/// before Show.
		/// </summary>
		public void SetCourse(CourseConfig course)
		{
			this._course = course;
			this._animator.SetBool(CourseManagementMenu_NewCourseInspector.ShowParam, true);
			this._shown = true;
			this.RefreshVisuals();
		}

		/// <summary>
		/// Shows the inspector for the course it already holds.
		/// </summary>
		public void Show()
		{
			this._animator.SetBool(CourseManagementMenu_NewCourseInspector.ShowParam, true);
			this._shown = true;
			this.RefreshVisuals();
		}

		public void Hide()
		{
			// The shown flag is cleared first, so a later ActivateTab only records the tab and
			// leaves the content untouched.
			this._shown = false;
			this._animator.SetBool(CourseManagementMenu_NewCourseInspector.ShowParam, false);
			for (int i = 0; i < this._instantiatedWidgets.Count; i++)
			{
				UnityEngine.Object.Destroy(this._instantiatedWidgets[i].gameObject);
			}
			this._instantiatedWidgets.Clear();
			this.OnHideComplete();
		}

		private void OnHideComplete()
		{
		}

		private void RefreshVisuals()
		{
			// Restores the cached scroll position first, writing both the scroll rect and its
			// scrollbar so the two agree.
			this._contentScroller.verticalNormalizedPosition = this._cachedScrollPosition;
			this._contentScroller.verticalScrollbar.value = this._cachedScrollPosition;
			// The header gets the raw localisation key, while the tab title gets the localised
			// text.
			this._courseName.text = this._course.CourseName.Key;
			this._courseStartCost.text = this._course.TuitionFee.ToStringMoney();
			this._tabTitle.text = this._course.CourseName.GetLocalisedString();
			this._tuitionFees.text = this._course.TuitionFee.ToStringMoney();
			CourseConfig atlasCourse = this._course;
			int atlasIconIndex = 0;
			string atlasedIconID = atlasCourse.GetAtlasedIconID(atlasIconIndex);
			AssetReferenceAtlasedSprite referenceFromText = AssetManager.Instance.GetReferenceFromText(AssetManager.SpriteFolderLabel, atlasedIconID);
			CourseConfig textureCourse = this._course;
			int textureIconIndex = 0;
			string iconTexture = textureCourse.GetIconTexture(textureIconIndex);
			BELLENO.Core.Addressables.SpriteAsyncOperationHandle spriteAsyncOperationHandle = referenceFromText.LoadAsyncSafely(iconTexture);
			// The callback reads the captured handle and only assigns and enables the icon when
			// the load is valid; a failed load leaves the current sprite as it is.
			spriteAsyncOperationHandle.Completed += delegate(UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<Sprite> operation)
			{
				BELLENO.Core.Addressables.SpriteAsyncOperationHandle op = spriteAsyncOperationHandle;
				if (op.Valid)
				{
					this._courseIcon.sprite = op.Sprite;
					this._courseIcon.enabled = true;
				}
			};
			// Kept so that OnDestroy can release it.
			this._courseIconOperationHandle = spriteAsyncOperationHandle;
			this.CalculateCourseRequirements(this._course);
			this._classWidget.Set(this._course.Curriculum, CourseManagementMenu_Utils.GetIconFromKey("Icon_Categories_Courses"));
			// Pooled string: taken from the pool, filled with the month count for the {Num} token,
			// read, then returned to the pool straight away.
			LocalisedString durationString = LocalisedString.TokenPool.Get();
			durationString.Key = this._courseDurationLocalisedString.Key;
			durationString.AddToken("{Num}", this._course.Months.ToString());
			this._courseInfoDuration.text = durationString.GetLocalisedString();
			LocalisedString.TokenPool.Return(durationString);
			// Adds pips by cloning the first child until the child count reaches the difficulty
			// level, so the background needs at least one child. Example: level 3 with one child
			// clones twice, and the width becomes 72 and then 108 at 36 per child; the per-year
			// class roots get the same width. Pips are never removed here, and the difficulty text
			// is only written inside this loop, so it keeps its earlier text when no pip is added.
			int num = 0;
			while (this._course.DifficultyLevel > this._difficultyBackground.rectTransform.childCount)
			{
				UnityEngine.Object.Instantiate<Transform>(this._difficultyBackground.rectTransform.GetChild(0), this._difficultyBackground.rectTransform).SetAsFirstSibling();
				LocalisedString difficultyString = LocalisedString.TokenPool.Get();
				difficultyString.Key = this._course.DifficultyName.Key;
				difficultyString.ReplaceToken("{Num}", (num + 1).ToString());
				this._difficultyText.text = difficultyString.GetLocalisedString();
				LocalisedString.TokenPool.Return(difficultyString);
				num++;
				this._difficultyBackground.rectTransform.sizeDelta = new Vector2(this._difficultyBackground.rectTransform.childCount * 36, this._difficultyBackground.rectTransform.sizeDelta.y);
				for (int i = 0; i < this._rootClassesPerYear.Length; i++)
				{
					this._rootClassesPerYear[i].sizeDelta = new Vector2(this._difficultyBackground.rectTransform.childCount * 36, this._difficultyBackground.rectTransform.sizeDelta.y);
				}
			}
			// The first DifficultyLevel pips are activated and get the first colour; extra pips
			// left over from a harder course are deactivated and get the second colour.
			for (int j = 0; j < this._difficultyBackground.rectTransform.childCount; j++)
			{
				Transform child = this._difficultyBackground.rectTransform.GetChild(j);
				if (j < this._course.DifficultyLevel)
				{
					child.GetChild(0).gameObject.SetActive(true);
					child.GetComponent<Image>().color = new Color(0.39607844f, 0.8352941f, 0.42352942f);
				}
				else
				{
					child.GetChild(0).gameObject.SetActive(false);
					child.GetComponent<Image>().color = new Color(0.18431373f, 0.2509804f, 0.2509804f);
				}
			}
			// Tabs are reset last, so every refresh opens on the course info tab.
			this.SetupTabs();
		}

		/// <summary>
		/// Rebinds all three onSelected callbacks by assignment rather than +=, so repeated
		/// refreshes do not stack handlers. It then sets each tab's titles to its localised key.
		/// </summary>
		private void SetupTabs()
		{
			this._courseInfoTab.onSelected = delegate(bool state)
			{
				if (state)
				{
					this.ActivateTab(CourseManagementMenu_NewCourseInspector.ETabState.CourseInfo);
				}
			};
			this._requirementsTab.onSelected = delegate(bool state)
			{
				if (state)
				{
					this.ActivateTab(CourseManagementMenu_NewCourseInspector.ETabState.Requirements);
				}
			};
			this._courseOverviewTab.onSelected = delegate(bool state)
			{
				if (state)
				{
					this.ActivateTab(CourseManagementMenu_NewCourseInspector.ETabState.CourseOverview);
				}
			};
			this._courseInfoTab.activeTitle.Key = this._courseInfoTabTitle.Key;
			this._courseInfoTab.inactiveTitle.Key = this._courseInfoTabTitle.Key;
			this._requirementsTab.activeTitle.Key = this._requirementsTabTitle.Key;
			this._requirementsTab.inactiveTitle.Key = this._requirementsTabTitle.Key;
			this._courseOverviewTab.activeTitle.Key = this._courseOverviewTabTitle.Key;
			this._courseOverviewTab.inactiveTitle.Key = this._courseOverviewTabTitle.Key;
			this.ActivateTab(CourseManagementMenu_NewCourseInspector.ETabState.CourseInfo);
		}

		/// <summary>
		/// Handles at most one action per call, checked in this order: tab left, tab right, close,
		/// repeated scroll, then Page Up or Page Down. Nothing runs without a focus or while a
		/// tutorial step is running.
		/// </summary>
		public void UpdateInput(ref UINavigationFocus currentFocus)
		{
			if (currentFocus != null)
			{
				if (BELLENO.Core.Singleton<TutorialManager>.IsAvailable && BELLENO.Core.Singleton<TutorialManager>.Instance.IsTutorialStepRunning)
				{
					return;
				}
				if (BELLENO.Core.Singleton<GameInputProcessor>.Instance.InputActions.CourseMenu.TabLeftAction.WasPressed)
				{
					this.SelectNewTab(false);
					UIUtil.PlayClickSound();
					return;
				}
				if (BELLENO.Core.Singleton<GameInputProcessor>.Instance.InputActions.CourseMenu.TabRightAction.WasPressed)
				{
					this.SelectNewTab(true);
					UIUtil.PlayClickSound();
					return;
				}
				if (BELLENO.Core.Singleton<GameInputProcessor>.Instance.InputActions.CourseMenu.CloseInspectorAction.WasPressed)
				{
					UIUtil.PlayClickSound();
					this.CloseInspector();
					// Clearing the caller's focus through the ref tells the owner that the
					// inspector no longer holds input.
					currentFocus = null;
					return;
				}
				if (BELLENO.Core.Singleton<GameInputProcessor>.Instance.InputActions.CourseMenu.ScrollUpAction.IsRepeated)
				{
					this.ScrollVertical(BELLENO.Core.Singleton<GameInputProcessor>.Instance.InputActions.CourseMenu.ScrollUpAction.Delta);
					return;
				}
				if (BELLENO.Core.Singleton<GameInputProcessor>.Instance.InputActions.CourseMenu.ScrollDownAction.IsRepeated)
				{
					this.ScrollVertical(BELLENO.Core.Singleton<GameInputProcessor>.Instance.InputActions.CourseMenu.ScrollDownAction.Delta);
					return;
				}
				if (Utility.Input.IsKeyJustPressed(Key.PageUp, false))
				{
					// A full viewport height is larger than the clamp in ScrollVertical, so the
					// page keys always take the large fixed step there.
					this.ScrollVertical((int)this._contentScroller.viewport.rect.height);
					return;
				}
				if (Utility.Input.IsKeyJustPressed(Key.PageDown, false))
				{
					this.ScrollVertical(-(int)this._contentScroller.viewport.rect.height);
				}
			}
		}

		/// <summary>
		/// Cycles Requirements, CourseOverview and CourseInfo by their enum values. Moving forward
		/// wraps from CourseInfo to Requirements, and moving back wraps from Requirements to
		/// CourseInfo.
		/// </summary>
		private void SelectNewTab(bool forward)
		{
			if (forward)
			{
				if (this._currentTab == CourseManagementMenu_NewCourseInspector.ETabState.CourseInfo)
				{
					this.ActivateTab(CourseManagementMenu_NewCourseInspector.ETabState.Requirements);
					return;
				}
				this.ActivateTab(this._currentTab + 1);
				return;
			}
			else
			{
				if (this._currentTab == CourseManagementMenu_NewCourseInspector.ETabState.Requirements)
				{
					this.ActivateTab(CourseManagementMenu_NewCourseInspector.ETabState.CourseInfo);
					return;
				}
				this.ActivateTab(this._currentTab - 1);
				return;
			}
		}

		/// <summary>
		/// Deselects all tabs; then, only while the panel is shown, it hides all content, caches
		/// the scroll position and shows the new tab's content and selection. When the tab actually
		/// changes, it fires Swap for the first activation from None, or Hide otherwise. It also
		/// hooks a one-shot handler on the previous tab's button; when that animation ends, the
		/// handler scrolls to the top, unhooks itself and calls ActivateTab again, which now sees
		/// no change and fires no trigger.
		/// </summary>
		private void ActivateTab(CourseManagementMenu_NewCourseInspector.ETabState newTab)
		{
			CourseManagementMenu_NewCourseInspector.ETabState currentTab = this._currentTab;
			this._currentTab = newTab;
			this._courseInfoTab.IsSelected = false;
			this._requirementsTab.IsSelected = false;
			this._courseOverviewTab.IsSelected = false;
			if (!this._shown)
			{
				return;
			}
			this._courseInfoContent.SetActive(false);
			this._requirementsContent.SetActive(false);
			this._courseOverviewContent.SetActive(false);
			this._cachedScrollPosition = this._contentScroller.verticalNormalizedPosition;
			switch (this._currentTab)
			{
			case CourseManagementMenu_NewCourseInspector.ETabState.Requirements:
				this._requirementsTab.IsSelected = true;
				this._requirementsContent.SetActive(true);
				this._requirementsTab.activeTitle.Key = this._requirementsTabTitle.Key;
				this._requirementsTab.inactiveTitle.Key = this._requirementsTabTitle.Key;
				break;
			case CourseManagementMenu_NewCourseInspector.ETabState.CourseOverview:
				this._courseOverviewTab.IsSelected = true;
				this._courseOverviewContent.SetActive(true);
				this._courseOverviewTab.activeTitle.Key = this._courseOverviewTabTitle.Key;
				this._courseOverviewTab.inactiveTitle.Key = this._courseOverviewTabTitle.Key;
				break;
			case CourseManagementMenu_NewCourseInspector.ETabState.CourseInfo:
				this._courseInfoTab.IsSelected = true;
				this._courseInfoContent.SetActive(true);
				this._courseInfoTab.activeTitle.Key = this._courseInfoTabTitle.Key;
				this._courseInfoTab.inactiveTitle.Key = this._courseInfoTabTitle.Key;
				break;
			}
			if (currentTab != this._currentTab)
			{
				this._animator.SetTrigger((currentTab == CourseManagementMenu_NewCourseInspector.ETabState.None) ? CourseManagementMenu_NewCourseInspector.SwapParam : CourseManagementMenu_NewCourseInspector.HideParam);
				// None maps to the course info tab here, so the first activation waits on that
				// tab's animation.
				UITab uitab = (currentTab == CourseManagementMenu_NewCourseInspector.ETabState.Requirements) ? this._requirementsTab : ((currentTab == CourseManagementMenu_NewCourseInspector.ETabState.CourseOverview) ? this._courseOverviewTab : this._courseInfoTab);
				// Declared before it is assigned, so the lambda can refer to itself and
				// unsubscribe.
				Action onAnimationEnded = null;
				onAnimationEnded = delegate()
				{
					// Normalised position 1 is the top of a vertical scroll rect, so the new tab
					// starts at its beginning.
					this._contentScroller.verticalNormalizedPosition = 1f;
					this._contentScroller.verticalScrollbar.value = 0f;
					uitab.OnAnimationEnded -= onAnimationEnded;
					this.ActivateTab(this._currentTab);
				};
				uitab.OnAnimationEnded += onAnimationEnded;
			}
		}

		/// <summary>
		/// Clamps the input to ±50. Below 50 in size, the step is the scrollbar's size per unit; at
		/// 50 it is 100 divided by the viewport height. Example: delta 1 with size 0.2 moves the
		/// bar by 0.2, while a clamped 50 with a 400-unit viewport moves it by 50 × 0.25 = 12.5,
		/// which Unity's Scrollbar clamps into its 0–1 range.
		/// </summary>
		private void ScrollVertical(float direction)
		{
			Scrollbar scrollbar = this._contentScroller.verticalScrollbar;
			if (BELLENO.Core.Singleton<GameInputProcessor>.Instance.InputActions.CourseMenu.IsKeyboardAndMouse())
			{
				scrollbar = this._contentScroller.verticalScrollbar;
			}
			direction = Mathf.Clamp(direction, -50f, 50f);
			float scrollStep = ((Mathf.Abs(direction) < 50f) ? scrollbar.size : (100f / this._contentScroller.viewport.rect.height));
			scrollbar.value = scrollbar.value + direction * scrollStep;
		}

		/// <summary>
		/// Collects the facility of each category's self-study building. It then adds the student
		/// types of every room definition whose facility is one of those, or which is one of the
		/// course's required rooms; the HashSet drops duplicates.
		/// </summary>
		private HashSet<StudentArchetypeDefinition> GetStudentTypes(CourseConfig config)
		{
			HashSet<StudentArchetypeDefinition> hashSet = new HashSet<StudentArchetypeDefinition>();
			List<FacilityDefinition> list = new List<FacilityDefinition>();
			foreach (CourseCategoryDefinition courseCategoryDefinition in config.CourseCategories)
			{
				list.Add(courseCategoryDefinition.SelfStudyBuilding.Facility);
			}
			foreach (RoomDefinition roomDefinition in Singleton<DevSystemManager>.Instance.Rooms.RoomDefinitions.Values)
			{
				if (list.Contains(roomDefinition.Facility) || config.RequiredRooms.Contains(roomDefinition))
				{
					hashSet.UnionWith(roomDefinition.StudentTypes);
				}
			}
			return hashSet;
		}

		/// <summary>
		/// Clears old widgets and lists, then rebuilds them. Rooms are de-duplicated through
		/// `requiredRooms`, which starts with the course's required rooms so categories do not repeat them.
		/// </summary>
		private void CalculateCourseRequirements(CourseConfig course)
		{
			// Widgets from the previous course are destroyed before new ones are spawned.
			for (int i = 0; i < this._instantiatedWidgets.Count; i++)
			{
				UnityEngine.Object.Destroy(this._instantiatedWidgets[i].gameObject);
			}
			this._instantiatedWidgets.Clear();
			this._rooms.Clear();
			this._selfStudy.Clear();
			this._qualifications.Clear();
			HashSet<StudentArchetypeDefinition> studentTypes = this.GetStudentTypes(course);
			foreach (StudentArchetypeDefinition studentArchetypeDefinition in studentTypes)
			{
				this.AddWidget<WidgetSimpleStudentArchetype>(this._studentArchetypePrefab, this._rootStudentTypes).Set(studentArchetypeDefinition);
			}
			List<RoomDefinition> requiredRooms = new List<RoomDefinition>(course.RequiredRooms);
			foreach (CourseCategoryDefinition courseCategoryDefinition in course.CourseCategories)
			{
				// First throws if the building has no room configs, so every self-study building
				// needs at least one.
				RoomConfig selfStudyBuilding = courseCategoryDefinition.SelfStudyBuilding.GetRooms().First<RuntimeRoomConfig>();
				RoomDefinition selfStudyRoom = courseCategoryDefinition.SelfStudyBuilding;
				if (!requiredRooms.Contains(selfStudyRoom))
				{
					requiredRooms.Add(selfStudyRoom);
					WidgetCourseRequirement.Data selfStudyData = new WidgetCourseRequirement.Data();
					selfStudyData.icon = selfStudyBuilding.IconReferenceSafe;
					selfStudyData.name = selfStudyBuilding.RoomName.GetLocalisedString();
					selfStudyData.count = 1;
					this._selfStudy.Add(selfStudyData);
				}
				// Each category has to be a year category or a term category; for any other type,
				// the as cast yields null.
				List<RoomDefinition> categoryRooms = new List<RoomDefinition>((courseCategoryDefinition is YearCourseCategoryDefinition) ? (courseCategoryDefinition as YearCourseCategoryDefinition).RequiredRooms : (courseCategoryDefinition as TermCourseCategoryDefinition).RequiredRooms);
				foreach (RoomDefinition roomDefinition in categoryRooms)
				{
					if (!requiredRooms.Contains(roomDefinition))
					{
						requiredRooms.Add(roomDefinition);
						RoomConfig roomConfig = roomDefinition.GetRooms().First<RuntimeRoomConfig>();
						WidgetCourseRequirement.Data roomData = new WidgetCourseRequirement.Data();
						roomData.icon = roomConfig.FacilityDefinition.IconReferenceSafe;
						roomData.name = roomConfig.RoomName.GetLocalisedString();
						roomData.count = 1;
						this._rooms.Add(roomData);
					}
				}
				// Qualifications are not de-duplicated, so a profession needed by two categories
				// yields two entries. The count shown is the number of staff in school with that
				// qualification, but never less than 1.
				List<StaffConfig> categoryQualifications = new List<StaffConfig>((courseCategoryDefinition is YearCourseCategoryDefinition) ? (courseCategoryDefinition as YearCourseCategoryDefinition).RequiredQualifications : (courseCategoryDefinition as TermCourseCategoryDefinition).RequiredQualifications);
				using (List<StaffConfig>.Enumerator qualificationEnumerator = categoryQualifications.GetEnumerator())
				{
					while (qualificationEnumerator.MoveNext())
					{
						StaffConfig teacher = qualificationEnumerator.Current;
						int staffInSchool = UIUtil.GetStaffInSchool(teacher.Profession.QualificationRequirement);
						WidgetCourseRequirement.Data qualificationData = new WidgetCourseRequirement.Data();
						qualificationData.icon = teacher.Profession.IconReferenceSafe;
						qualificationData.name = teacher.Profession.ProfessionRole.GetLocalisedString();
						qualificationData.count = Mathf.Max(1, staffInSchool);
						this._qualifications.Add(qualificationData);
					}
				}
			}
			// The tab stays disabled unless at least one widget is spawned below, so a course with
			// no requirements leaves it disabled.
			this._requirementsTab.enabled = false;
			// This loop draws every entry in `requiredRooms`, including the self-study buildings. _rooms is
			// filled above but not used for display here.
			foreach (RoomDefinition requiredRoom in requiredRooms)
			{
				RoomConfig requiredRoomConfig = requiredRoom.GetRooms().First<RuntimeRoomConfig>();
				WidgetCourseRequirement.Data requiredRoomData = new WidgetCourseRequirement.Data();
				requiredRoomData.icon = requiredRoomConfig.FacilityDefinition.IconReferenceSafe;
				requiredRoomData.name = requiredRoomConfig.RoomName.GetLocalisedString();
				requiredRoomData.count = 1;
				this.AddWidget<WidgetCourseRequirement>(this._prefabRoomRequired, this._rootRequirementRooms).Set(requiredRoomData);
				this._requirementsTab.enabled = true;
			}
			foreach (WidgetCourseRequirement.Data selfStudyEntry in this._selfStudy)
			{
				this.AddWidget<WidgetCourseRequirement>(this._prefabSelfStudyRequired, this._rootRequirementSelfStudy).Set(selfStudyEntry);
				this._requirementsTab.enabled = true;
			}
			foreach (WidgetCourseRequirement.Data qualificationEntry in this._qualifications)
			{
				this.AddWidget<WidgetCourseRequirement>(this._prefabQualificationRequired, this._rootRequirementQualification).Set(qualificationEntry);
				this._requirementsTab.enabled = true;
			}
		}

		/// <summary>
		/// Spawns the prefab through the registry under root, or under this transform when root is
		/// null. It then activates the widget, resets its scale, moves it last so entries keep
		/// their insertion order, and records it for later destruction.
		/// </summary>
		private T AddWidget<T>(T prefab, Transform root = null) where T : Widget
		{
			if (root == null)
			{
				root = base.transform;
			}
			T t = this._widgets.Spawn<T>(prefab, false, root);
			t.gameObject.SetActive(true);
			t.transform.localScale = Vector3.one;
			t.transform.SetAsLastSibling();
			this._instantiatedWidgets.Add(t);
			return t;
		}

		private void CloseInspector()
		{
			// Does nothing when no callback is set, for example after Cleanup.
			Action deselectCourseCallback = this._deselectCourseCallback;
			if (deselectCourseCallback == null)
			{
				return;
			}
			deselectCourseCallback();
		}

		/// <summary>
		/// SelectNewTab steps through the numeric order of these values; None is only the starting
		/// state.
		/// </summary>
		public enum ETabState
		{
			None,
			Requirements,
			CourseOverview,
			CourseInfo
		}
	}
}
