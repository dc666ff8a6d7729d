/*
 * Defines a Unity menu component, built on AnimatedMenuBase, whose course-management screen is
 * wired up through inspector-assigned fields: three pages, two requirements panels with their own
 * animators, point texts and colours, a desaturated material and one prompt-data entry per prompt.
 * EState names the page the menu shows, EPromptState the hover or edit context a prompt belongs
 * to, and ChildWithFocus which child panel owns navigation input. Several members report fixed
 * values: the manager accessors return null, the staff methods return the text "0", and the three
 * void methods have empty bodies.
 */
using System.Collections.Generic;
using I2.Loc;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Utils;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

namespace JALTETOR
{
	/// <summary>
	/// Serialized fields below are set in the Unity inspector; the protected ones can also be read
	/// by subclasses.
	/// </summary>
	public class CourseManagementMenu : AnimatedMenuBase
	{
		[SerializeField]
		private GameObject _mainBackButtonHolder;

		/// <summary>
		/// One page field for each EState value: current courses, course selection and edit course.
		/// </summary>
		[SerializeField]
		private CourseManagementMenu_CurrentCourses _currentCoursesPage;

		[SerializeField]
		private CourseManagementMenu_EditCourse _EditCoursePage;

		[SerializeField]
		private CourseManagementMenu_CourseSelection _SelectNewCoursePage;

		/// <summary>
		/// The requirements view and the full requirements view each pair an Animator with its own
		/// UI component.
		/// </summary>
		[SerializeField]
		private Animator _animatorRequirements;

		[SerializeField]
		private Animator _animatorRequirementsFull;

		[SerializeField]
		private CourseManagementMenu_Requirements _requirementsUI;

		[SerializeField]
		private CourseManagementMenu_RequirementsFull _requirementsFullUI;

		[SerializeField]
		private Transform _prefabPoolHolder;

		[SerializeField]
		private LocalisedString _pointsToSpendLocalisedString;

		[SerializeField]
		private LocalisedString _pointsSpentLocalisedString;

		[SerializeField]
		private TMP_Text _textCurrentCoursePoints;

		[SerializeField]
		private TMP_Text _textCoursePointsSpent;

		/// <summary>
		/// Text colours for the points counter, one for when points can be spent and one for when
		/// they cannot.
		/// </summary>
		[SerializeField]
		private Color _coursePointsCanSpendText;

		[SerializeField]
		private Color _coursePointsCannotSpendText;

		[SerializeField]
		private Image _currentCoursePointsContainer;

		[SerializeField]
		private Material _desaturatedMaterial;

		[SerializeField]
		private ShowHideLegacyAnimRunner _spentPointsAnimRunner;

		[SerializeField]
		private InputDeviceFilterComponent _closePrompt;

		[SerializeField]
		protected HubMenuInputPrompt _inputPrompt;

		/// <summary>
		/// One PromptData per prompt that _inputPrompt can show.
		/// </summary>
		[SerializeField]
		protected HubMenuInputPrompt.PromptData _selectLvlUpPrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _editCoursePrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _unstartCoursePrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _increaseLvlPrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _decreaseLvlPrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _exitLvlPrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _addNewCoursePrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _applyChangesPrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _revertChangesPrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _startCoursePrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _editIntakePrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _editFeesPrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _applyEditsPrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _rejectEditsPrompt;

		[SerializeField]
		protected HubMenuInputPrompt.PromptData _resetToDefaultsPrompt;

		private CampusState _campusState;

		private FinanceManager _financeManager;

		private CourseManagementMenu.EState _currentState;

		private bool _blockingNavigation;

		private bool _blockingBackButton;

		private CampusOverviewStatsManager _statsManager;

		private CourseManager _courseManager;

		private UniversityRating _universityRating;

		private float _currentRunningCost;

		private float _totalPointsToSpend;

		private TimetableScheduler _scheduler;

		private List<CourseInstance> _nextYearCourses;

		private List<AcademicActivityInstance> _nextActivities;

		private bool _requirementsVisible;

		/// <summary>
		/// Static, so one list is shared by every CourseManagementMenu instance rather than held
		/// per menu.
		/// </summary>
		private static List<RoomInstance> _cacheRooms;

		private static List<StaffInstance> _cacheStaff;

		/// <summary>
		/// The private setter means only this class can assign the pool; other code can only read
		/// it.
		/// </summary>
		public LevelPrefabPool PrefabPool { get; private set; }

		public CampusState CampusState
		{
			get
			{
				return null;
			}
		}

		public FinanceManager FinanceManager
		{
			get
			{
				return null;
			}
		}

		public CampusOverviewStatsManager StatsManager
		{
			get
			{
				return null;
			}
		}

		public CourseManager CourseManager
		{
			get
			{
				return null;
			}
		}

		public UniversityRating UniversityRating
		{
			get
			{
				return null;
			}
		}

		public Transform PrefabPoolHolder
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// These are get-only auto properties, so they can be assigned only in a constructor or
		/// initializer of this class; with neither present, they read 0.
		/// </summary>
		public float CurrentRunningCost { get; }

		public float PointsLeftToSpend { get; }

		/// <summary>
		/// The top-level pages; _currentState holds one of them.
		/// </summary>
		public enum EState
		{
			CurrentCourses,
			CourseSelection,
			EditCourse
		}

		/// <summary>
		/// None is the first member and so the zero value. Intake and fees each have a Hovering and
		/// an Inside state, which tell the cursor resting on the field apart from being inside it.
		/// </summary>
		public enum EPromptState
		{
			None,
			CurrentCoursesHoveringCourse,
			CurrentCoursesHoveringNewCourse,
			CurrentCoursesHoveringIncreaseLvl,
			CurrentCoursesHoveringDecreaseLvl,
			CurrentCoursesHoveringAddNewCourse,
			CurrentCoursesHoveringApply,
			CurrentCoursesHoverRevert,
			NewCourseHoveringCourse,
			EditCourseHoveringIntake,
			EditCourseInsideIntake,
			EditCourseHoveringFees,
			EditCourseInsideFees,
			EditCourseHoveringNonInteractable,
			EditCourseHoveringApply,
			EditCourseHoveringResetDefault
		}

		/// <summary>
		/// Which child panel handles the navigation input now, so the menu leaves it alone.
		/// </summary>
		public enum ChildWithFocus
		{
			/// <summary>
			/// Nothing is the zero value, so ChildFocusBeingHandled holds it until something sets
			/// it.
			/// </summary>
			Nothing,
			CourseBeingEdited,
			UpgradeInfoPanel
		}

		/// <summary>
		/// The public setter lets code outside this class hand focus to a child panel and take it
		/// back.
		/// </summary>
		public ChildWithFocus ChildFocusBeingHandled { get; set; }

		/// <summary>
		/// Typed as MonoBehaviour, so any component can be assigned in the inspector, and callers
		/// must cast it to reach panel-specific members.
		/// </summary>
		[SerializeField]
		private MonoBehaviour _courseManagementSlidingPanel;

		/// <summary>
		/// The panel that slides in beside the courses.
		/// </summary>
		public MonoBehaviour CourseManagementSlidingPanel => _courseManagementSlidingPanel;

		/// <summary>
		/// The number of staff the campus has for a "Stock:Level" key, as text.
		/// </summary>
		public string StaffInfo_RetreiveData(string stockName) => "0";

		/// <summary>
		/// The number of teachers active on the campus, as text.
		/// </summary>
		public string RetreiveCampusActiveTeachers_Value() => "0";

		/// <summary>
		/// Takes object, so any argument can be passed; the empty body means the call has no
		/// effect.
		/// </summary>
		public void PlayMenuSfx(object arg0) { }
		public void RefreshCoursePanel() { }
		public void RevertCameraTransition() { }
	}
}
