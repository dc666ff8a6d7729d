/*
 * A Unity MonoBehaviour that declares the references and runtime state for a paged list of courses
 * shown inside a CourseManagementMenu. It holds two PelteNiaLayoutGroup page roots, each with its
 * own CurrentCourseView list and data index, plus the current and last page index and arrays of
 * page pips. Course data is kept as two List<CourseConfig> fields, and the CurrentCourseView
 * prefab is serialized. Setup receives the parent CourseManagementMenu, the same type as the
 * _parentHub field.
 */
using System.Collections.Generic;
using I2.Loc;
using Il2CppDummyDll;
using BELLENO.Core;
using BELLENO.Core.Input;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using TMPro;
using BELLENO.Core.UI.LayoutGroup;
using UnityConsole;
using UnityEngine;
namespace JALTETOR
{
	[Token(Token = "0x200192C")]
	public class CourseManagementMenu_CurrentCourses : MonoBehaviour
	{
		public void Setup(CourseManagementMenu parentHub)
		{
		}

		private void OnDestroy()
		{
		}

		public void UnregisterEvents()
		{
		}

		public void Reset()
		{
		}

		/// <summary>
		/// didRemoveCourse defaults to false, so a call with no argument is the same as
		/// RefreshData(false). RefreshOnScreenData takes the same flag with no default, so each
		/// call to it must pass one explicitly.
		/// </summary>
		public void RefreshData(bool didRemoveCourse = false)
		{
		}

		private void RefreshOnScreenData(bool didRemoveCourse)
		{
		}

		private void RefreshFirstTimeData()
		{
		}

		public void RefreshChangesVisuals()
		{
		}

		private void OnCourseChanged(CourseConfig course)
		{
		}

		public void RefreshConfirmationButtons()
		{
		}

		private void RefreshCurrentCourses()
		{
		}

		private void RefreshAddCourseButton()
		{
		}

		private void RefreshPagePips()
		{
		}

		public void Cleanup()
		{
		}

		/// <summary>
		/// currentFocus is passed by ref, so any assignment made here replaces the caller's own
		/// UINavigationFocus variable rather than a copy of it.
		/// </summary>
		public void UpdateInput(ref UINavigationFocus currentFocus)
		{
		}

		/// <summary>
		/// course defaults to null, so Show() with no argument passes no CourseConfig; the
		/// parameter has the same type as _specifiedCourseFocus.
		/// </summary>
		public void Show(CourseConfig course = null)
		{
		}

		public void Hide()
		{
		}

		public void OnHideComplete()
		{
		}

		private void MoveToNextPage()
		{
		}

		private void MoveToPreviousPage()
		{
		}

		private void SortCourses()
		{
		}

		private void OnEditCourse(CourseConfig course)
		{
		}

		private void OnUpgradeCourse(CourseConfig course)
		{
		}

		private void OnAddNewCourse()
		{
		}

		private void PopulatePageElementData(bool targetPage0, int pageIndex)
		{
		}

		private void OnMenuFocusChanged(UINavigationFocus focus)
		{
		}

		private void HandleInputPrompts(UINavigationFocus currentFocus)
		{
		}

		private void UpdateNextYearsValues()
		{
		}

		/// <summary>
		/// Fields marked SerializeField are private, yet Unity stores them with the component, so
		/// their values come from the scene or prefab rather than from assignments in this class.
		/// </summary>
		[Token(Token = "0x400698B")]
		[FieldOffset(Offset = "0x18")]
		[SerializeField]
		private Animator _animator;

		[Token(Token = "0x400698C")]
		[FieldOffset(Offset = "0x20")]
		[SerializeField]
		private UIButton _confirmChangesButton;

		[Token(Token = "0x400698D")]
		[FieldOffset(Offset = "0x28")]
		[SerializeField]
		private UIButton _rejectChangesButton;

		[Token(Token = "0x400698E")]
		[FieldOffset(Offset = "0x30")]
		[SerializeField]
		private PingComponent _confirmChangesPing;

		[Token(Token = "0x400698F")]
		[FieldOffset(Offset = "0x38")]
		[SerializeField]
		private TMP_Text _textNextYearTuitionFees;

		[Token(Token = "0x4006990")]
		[FieldOffset(Offset = "0x40")]
		[SerializeField]
		private TMP_Text _textNextYearStudentCount;

		[Token(Token = "0x4006991")]
		[FieldOffset(Offset = "0x48")]
		[SerializeField]
		private GameObject _changesMadeBorderTuitionFees;

		[Token(Token = "0x4006992")]
		[FieldOffset(Offset = "0x50")]
		[SerializeField]
		private GameObject _changesMadeBorderStudentCount;

		[Token(Token = "0x4006993")]
		[FieldOffset(Offset = "0x58")]
		[SerializeField]
		private PelteNiaLayoutGroup _page0Root;

		[Token(Token = "0x4006994")]
		[FieldOffset(Offset = "0x60")]
		[SerializeField]
		private PelteNiaLayoutGroup _page1Root;

		[Token(Token = "0x4006995")]
		[FieldOffset(Offset = "0x68")]
		[SerializeField]
		private GameObject _noCoursesRunningMessage;

		[Token(Token = "0x4006996")]
		[FieldOffset(Offset = "0x70")]
		[SerializeField]
		private UIButton _nextPageButton;

		[Token(Token = "0x4006997")]
		[FieldOffset(Offset = "0x78")]
		[SerializeField]
		private UIButton _previousPageButton;

		[Token(Token = "0x4006998")]
		[FieldOffset(Offset = "0x80")]
		[SerializeField]
		private LocalisedString _addNewCourseCountLocalisedString;

		[Token(Token = "0x4006999")]
		[FieldOffset(Offset = "0x90")]
		[SerializeField]
		private UIButton _addNewCourseButton;

		[Token(Token = "0x400699A")]
		[FieldOffset(Offset = "0x98")]
		[SerializeField]
		private TMP_Text _addNewCourseCountText;

		[Token(Token = "0x400699B")]
		[FieldOffset(Offset = "0xA0")]
		[SerializeField]
		private PingComponent _addNewCoursePing;

		[Token(Token = "0x400699C")]
		[FieldOffset(Offset = "0xA8")]
		[SerializeField]
		private int _numberOfCoursesPerPage;

		[Token(Token = "0x400699D")]
		[FieldOffset(Offset = "0xB0")]
		[SerializeField]
		private CurrentCourseView _courseViewPrefab;

		[Token(Token = "0x400699E")]
		[FieldOffset(Offset = "0xB8")]
		[SerializeField]
		private GameObject _pagePipContainer;

		/// <summary>
		/// _pagePips and _pagePipHighlights are separate serialized arrays whose lengths are set
		/// independently on the component, so nothing in these declarations keeps them the same
		/// size.
		/// </summary>
		[Token(Token = "0x400699F")]
		[FieldOffset(Offset = "0xC0")]
		[SerializeField]
		private GameObject[] _pagePips;

		[Token(Token = "0x40069A0")]
		[FieldOffset(Offset = "0xC8")]
		[SerializeField]
		private GameObject[] _pagePipHighlights;

		/// <summary>
		/// From here on, fields lack SerializeField, and Unity does not save private fields without
		/// it. They therefore start at their type defaults (false, 0, null) each time the component
		/// is created or loaded.
		/// </summary>
		[Token(Token = "0x40069A1")]
		[FieldOffset(Offset = "0xD0")]
		private bool _page0Active;

		[Token(Token = "0x40069A2")]
		[FieldOffset(Offset = "0xD4")]
		private int _currentPageIndex;

		[Token(Token = "0x40069A3")]
		[FieldOffset(Offset = "0xD8")]
		private int _page0DataIndex;

		[Token(Token = "0x40069A4")]
		[FieldOffset(Offset = "0xDC")]
		private int _page1DataIndex;

		[Token(Token = "0x40069A5")]
		[FieldOffset(Offset = "0xE0")]
		private int _lastPageIndex;

		[Token(Token = "0x40069A6")]
		[FieldOffset(Offset = "0xE8")]
		private CourseManagementMenu _parentHub;

		[Token(Token = "0x40069A7")]
		[FieldOffset(Offset = "0xF0")]
		private CourseManager _courseManager;

		[Token(Token = "0x40069A8")]
		[FieldOffset(Offset = "0xF8")]
		private PingManager _pingManager;

		[Token(Token = "0x40069A9")]
		[FieldOffset(Offset = "0x100")]
		private bool _shown;

		[Token(Token = "0x40069AA")]
		[FieldOffset(Offset = "0x108")]
		private CourseConfig _specifiedCourseFocus;

		/// <summary>
		/// _currentCourses and _allCourses are not serialized and have no initializer, so each
		/// stays null until a list is assigned to it.
		/// </summary>
		[Token(Token = "0x40069AB")]
		[FieldOffset(Offset = "0x110")]
		private List<CourseConfig> _currentCourses;

		[Token(Token = "0x40069AC")]
		[FieldOffset(Offset = "0x118")]
		private List<CourseConfig> _allCourses;

		[Token(Token = "0x40069AD")]
		[FieldOffset(Offset = "0x120")]
		private List<CurrentCourseView> _page0Elements;

		[Token(Token = "0x40069AE")]
		[FieldOffset(Offset = "0x128")]
		private List<CurrentCourseView> _page1Elements;

		[Token(Token = "0x40069AF")]
		[FieldOffset(Offset = "0x130")]
		private CurrentCourseView _highlightedCourseView;

		[Token(Token = "0x40069B0")]
		[FieldOffset(Offset = "0x138")]
		private int _coursesToStartCount;

		[Token(Token = "0x40069B1")]
		[FieldOffset(Offset = "0x13C")]
		private int _coursesAffordToStartCount;

		[Token(Token = "0x40069B2")]
		[FieldOffset(Offset = "0x140")]
		private CourseManagementMenu.EPromptState _currentPromptState;

		/// <summary>
		/// These four ints are static readonly, so each holds one value shared by every instance,
		/// is assignable only during static initialization, and is never serialized by Unity.
		/// </summary>
		[Token(Token = "0x4006987")]
		[FieldOffset(Offset = "0x0")]
		private static readonly int ShowParam;

		[Token(Token = "0x4006988")]
		[FieldOffset(Offset = "0x4")]
		private static readonly int HideParam;

		[Token(Token = "0x4006989")]
		[FieldOffset(Offset = "0x8")]
		private static readonly int NextPageParam;

		[Token(Token = "0x400698A")]
		[FieldOffset(Offset = "0xC")]
		private static readonly int PrevPageParam;
	}
}
