/*
 * A Unity menu component for choosing, placing and timing campus events, built on AnimatedMenuBase
 * and serving as the data source for a scroll view through IScrollViewContentDataProvider.
 * Inspector-wired references supply the list item prefab, type filter, inspector and editor pages,
 * error text and input prompts. Private fields hold the current selection: type, definition, room,
 * year, period, duration and name override, plus a second set of the same kinds of values kept
 * alongside them. Public fields and properties expose the current room, period, costs and error
 * messages, and Mode switches between its two pages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using TMPro;
using BELLENO;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace JALTETOR
{
public class CampusEventMenu : AnimatedMenuBase, IScrollViewContentDataProvider
{
	private static readonly int ShowEventEditParam;

	/// <summary>
	/// Sizes for a render texture: 720 by 420 pixels, a 12:7 frame. Together with the 16 below,
	/// they match the width, height and depth-buffer-bit arguments of Unity's RenderTexture
	/// constructor.
	/// </summary>
	private const int kRenderTextureWidth = 720;

	private const int kRenderTextureHeight = 420;

	private const int kRenderTextureDepth = 16;

	/// <summary>
	/// Unity serializes [SerializeField] private fields, so their values come from the Inspector on
	/// the scene or prefab.
	/// </summary>
	[SerializeField]
	private TMP_Text _textTabTitle;

	[SerializeField]
	private ScrollViewContent _scrollViewContent;

	[SerializeField]
	private CampusEventMenu_ListItem _prefabItem;

	[SerializeField]
	private CampusEventTypeFilter _eventTypeFilter;

	[SerializeField]
	private CampusEventMenu_EventInspector _eventInspector;

	[SerializeField]
	private CampusEventMenu_EventEditor _eventEditorPage;

	[SerializeField]
	private int _poolSize;

	[SerializeField]
	private Transform _rootErrorMessage;

	[SerializeField]
	private TMP_Text _textErrorMessage;

	[SerializeField]
	private BELLENO.Game.InputDeviceFilterComponent[] _backButtons;

	[SerializeField]
	private HubMenuListSortFilterUI _sortFilterUI;

	[SerializeField]
	protected HubMenuInputPrompt _inputPrompt;

	[SerializeField]
	protected HubMenuInputPrompt.PromptData _renameEventPrompt;

	[SerializeField]
	protected HubMenuInputPrompt.PromptData _selectPrompt;

	[SerializeField]
	protected HubMenuInputPrompt.PromptData _togglePrompt;

	[SerializeField]
	protected HubMenuInputPrompt.PromptData _confirmPrompt;

	[SerializeField]
	protected HubMenuInputPrompt.PromptData _changeDurationPrompt;

	[SerializeField]
	protected HubMenuInputPrompt.PromptData _changePeriodPrompt;

	/// <summary>
	/// Until something assigns it, this holds the first EState member, SelectingEvent, because an
	/// enum field defaults to zero.
	/// </summary>
	private CampusEventMenu.EState _currentState;

	/// <summary>
	/// Starts as None, the zero member of EWarningReason, so a fresh menu reports no warning.
	/// </summary>
	private CampusEventMenu.EWarningReason _currentWarning;

	private CampusEventManager _campusEventManager;

	private FinanceManager _financeManager;

	private HUDManager _hudManager;

	private Timetable _timetable;

	private Timeline _timeline;

	private CampusState _campusState;

	private CampusEventInstance _eventInstance;

	private List<CampusEventDefinition> _availableEvents;

	/// <summary>
	/// As HashSets, these collapse duplicates: adding the same CampusEventType twice leaves a
	/// single entry.
	/// </summary>
	private HashSet<CampusEventType> _availableTypes;

	private HashSet<CampusEventType> _validTypes;

	private List<CharacterModifierUIData> _selectedEventModifiers;

	private int _inspectorPage;

	private bool _timeIsValid;

	private int _selectedYear;

	private int _selectedPeriod;

	private int _selectedDuration;

	private CampusEventType _cachedTypeOnEntry;

	private CampusEventType _cachedParentTypeOnEntry;

	private CampusEventType _selectedType;

	private CampusEventType _selectedParentType;

	private CampusEventDefinition _selectedEvent;

	private CampusEventSettings _settings;

	private RoomInstance _selectedLocation;

	private bool _canAffordCurrentEvent;

	private int _preEditPeriod;

	private int _preEditDuration;

	private int _preEditCost;

	private string _preEditNameOverride;

	private ECampusEventRepeatOption _preEditRepeatYearly;

	private RoomInstance _preEditLocation;

	private RoomInstance _locationOnMenuEnter;

	private CampusEventMenu_ListItem _selectedEventItem;

	private List<RoomInstance> _filteredLocations;

	private List<CampusEventDefinition> _filteredEvents;

	private List<CampusEventDefinitionData> _data;

	private bool _setFocusNextRefresh;

	private int _scrollViewIndexToFocus;

	private bool _roomTooBusyForEvent;

	private string _eventNameOverride;

	private bool _renderCameraNextFrame;

	private HubMenuListSortFilter _sortFilter;

	private HubMenuListSortFilterUI _activeFilterUI;

	private bool _timelineMinimised;

	private RenderTexture _renderTexture;

	private RenderTexture _previousRenderTexture;

	private CameraSaveData _cameraSaveData;

	public FinanceManager FinanceManager
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Callers can read EntryType, but only this class can set it.
	/// </summary>
	public CampusEventMenu.EEntryType EntryType { get; private set; }

	public Timetable Timetable
	{
		get
		{
			return null;
		}
	}

	public Timeline Timeline
	{
		get
		{
			return null;
		}
	}

	public CampusEventInstance EventInstance
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// SelectedYear and SelectedPeriod are auto-properties with their own hidden backing fields.
	/// They do not read or write _selectedYear or _selectedPeriod, so the two can hold different
	/// values.
	/// </summary>
	public int SelectedYear { get; set; }

	public int SelectedPeriod { get; private set; }

	public int SelectedDuration { get; set; }

	public string EventNameOverride { get; set; }

	public CampusEventType SelectedEventParentType { get; set; }

	public CampusEventDefinition SelectedEventDef
	{
		get
		{
			return null;
		}
	}

	public List<CharacterModifierUIData> SelectedEventModifierUIData
	{
		get
		{
			return null;
		}
	}

	public CampusEventSettings SelectedEventSettings { get; set; }

	public RoomInstance SelectedLocation
	{
		get
		{
			return null;
		}
	}

	public List<RoomInstance> FilteredLocations
	{
		get
		{
			return null;
		}
	}

	public bool TimeIsValid { get; private set; }

	public bool CanAffordEvent { get; private set; }

	public int PreEditCost { get; private set; }

	public string ErrorMessage { get; private set; }

	public RenderTexture RoomRender
	{
		get
		{
			return null;
		}
	}

	public bool IsEditingNextYear { get; private set; }


	/// <summary>
	/// Unity calls Awake once when the component loads, before Start and before any OpenMenu call
	/// from other scripts that run later.
	/// </summary>
	protected override void Awake()
	{
	}

	public void Setup()
	{
	}

	public void OpenMenu() { }

	/// <summary>
	/// The OpenMenu overloads differ in what the caller fixes in advance: nothing, an event type, a
	/// lite definition, a room, or a room with year and period.
	/// </summary>
	public void OpenMenu(Timetable timetable, int year)
	{
	}

	public void OpenMenu(Timetable timetable, CampusEventType eventType, int year)
	{
	}

	public void OpenMenu(Timetable timetable, CampusEventLiteDefinition eventLiteDefinition, int year)
	{
	}

	public void OpenMenu(Timetable timetable, RoomInstance room, int year)
	{
	}

	/// <summary>
	/// The definition comes first here, unlike the OpenMenu overloads, which all start with the
	/// timetable.
	/// </summary>
	public void OpenMenuForChallenge(CampusEventDefinition definition, Timetable timetable, RoomInstance room, int year)
	{
	}

	/// <summary>
	/// instance is optional and defaults to null, so a caller can pick a room and period without
	/// passing an existing CampusEventInstance.
	/// </summary>
	public void OpenMenu(Timetable timetable, RoomInstance room, int year, int period, CampusEventInstance instance = null)
	{
	}

	private void CacheSystems()
	{
	}

	private void OpenMenuInternal(Timetable timetable, int year)
	{
	}

	private void ScrollItemsRefreshed()
	{
	}

	private void FocusScrollViewElement(int indexToFocus)
	{
	}

	public override void UpdateInput()
	{
	}

	/// <summary>
	/// Unity calls LateUpdate every frame after all Update calls, so work here sees the input and
	/// state changes made earlier in the same frame.
	/// </summary>
	protected virtual void LateUpdate()
	{
	}

	/// <summary>
	/// requestFrom defaults to null when the caller does not name the requesting HUD element.
	/// </summary>
	public override void CloseMenu(IHUDElement requestFrom = null)
	{
	}

	private void CloseMenuInternal()
	{
	}

	public override void CloseMenuImmediately()
	{
	}

	private void OnCloseFilters()
	{
	}

	private void NullActiveFilter()
	{
	}

	private void CalculateValidData()
	{
	}

	private void CalculateTypesAndEvents()
	{
	}

	private void CalculateEvents()
	{
	}

	private bool IsSelectedTypeMatch(CampusEventDefinition definition, CampusEventType selectedParentType, CampusEventType cachedType)
	{
		return false;
	}

	private void CalculateLocations()
	{
	}

	private bool IsValidLocation(RoomInstance room)
	{
		return false;
	}

	public void SetLocation(RoomInstance location, bool shouldRefresh = true)
	{
	}

	private void Refresh(bool resetToAllTab = false)
	{
	}

	public bool HasValidSettings(bool ignoreTimeValidity = false)
	{
		return false;
	}

	private bool DoesCurrentEventMeetItemRequirements()
	{
		return false;
	}

	private void RefreshTabs(bool resetToAllTab = false)
	{
	}

	private void SelectFilterTab(CampusEventType eventType)
	{
	}

	private void RefreshListData()
	{
	}

	private void BuildEventList()
	{
	}

	/// <summary>
	/// GetItemDataCount, GetItemPrefab, GetItemData and OnItemCreated together form the
	/// IScrollViewContentDataProvider contract that the scroll view calls to size, instantiate and
	/// fill its rows.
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

	private ScrollViewItem.IData GetItemDataFromEventDefinition(CampusEventDefinition def)
	{
		return null;
	}

	public void OnItemCreated(ScrollViewItem scrollViewItem)
	{
	}

	private void OnClickNewEvent(CampusEventMenu_ListItem listItem)
	{
	}

	private void OnHighlightNewEvent(CampusEventMenu_ListItem listItem)
	{
	}

	private void SelectEvent(CampusEventMenu_ListItem newSelection, bool forceSelection = false)
	{
	}

	private void CacheEventEffectUIData()
	{
	}

	private void OnItemHighlighted(ScrollViewItem.IData dataIn)
	{
	}

	private void BuildSettingsList()
	{
	}

	public void OnEditEvent(bool editing)
	{
	}

	public void OnStartEvent()
	{
	}

	public void OnRepeatToggled(bool repeat)
	{
	}

	public void OnEventTimeSet(int period, int duration)
	{
	}

	public int GetDurationInDays()
	{
		return 0;
	}

	private int FindMostApplicablePeriod(int duration, int arrivalTimePeriods, RoomInstance room)
	{
		return 0;
	}

	private ITimetableEntry GetActivityAtPeriod(int period, RoomInstance room)
	{
		return null;
	}

	/// <summary>
	/// C# requires an out parameter to be assigned on every return path, so challenge is set before
	/// returning.
	/// </summary>
	private bool GetChallengeAtPeriod(int period, out CampusEventInstance challenge)
	{
		challenge = null;
		return false;
	}

	public int FindMostApplicablePeriodInRoom(int duration, int arrivalTimePeriods, RoomInstance room)
	{
		return 0;
	}

	/// <summary>
	/// Returns a named tuple, so callers can read .room and .period or deconstruct it as (room,
	/// period).
	/// </summary>
	public (RoomInstance room, int period) FindMostApplicableRoomAndPeriodForEvent(List<RoomInstance> rooms, CampusEventDefinition eventDefinition)
	{
		return default((RoomInstance, int));
	}

	public void ValidateEventTime(RoomInstance room)
	{
	}

	/// <summary>
	/// A Dictionary ValueCollection is a live view over the dictionary, not a copy. Changing the
	/// dictionary while this enumerates it throws InvalidOperationException.
	/// </summary>
	private bool ValidateNoChallengeEventOverlaps(Dictionary<RoomInstance, CampusEventInstance[]>.ValueCollection eventsPerRoom)
	{
		return false;
	}

	private void SetErrorMessage(string errorMessage)
	{
	}

	private void CheckEventCooldown(int period, RoomInstance room)
	{
	}

	protected override void OnDestroy()
	{
	}

	/// <summary>
	/// As an IEnumerator in a MonoBehaviour, this runs as a coroutine only when passed to
	/// StartCoroutine, resuming at each yield.
	/// </summary>
	private IEnumerator DelayedTabRefresh()
	{
		return null;
	}

	private void TakeSnapshot()
	{
	}

	private void RestoreFromSnapshot()
	{
	}

	private void RefreshAffordance()
	{
	}

	public void SetInputBarPromptFromEdit(CampusEventMenu_EventEditor.EPromptState promptState)
	{
	}

	private void SetBackButtonVisibility(bool visible)
	{
	}

	private void CreateRenderTextureSafe()
	{
	}

	private void DestoryRenderTextureSafe()
	{
	}

	/// <summary>
	/// Declared order matters for defaults: SelectingEvent is zero, the value of any unassigned
	/// EState.
	/// </summary>
	public enum EState
	{
		SelectingEvent,
		EditingEvent,
		Closing
	}

	/// <summary>
	/// NoConstraints is the zero member, so an EntryType that has never been set reads as
	/// NoConstraints.
	/// </summary>
	public enum EEntryType
	{
		NoConstraints,
		Room,
		RoomAndTime,
		EventEdit,
		EventType,
		EventDef,
		ChallengeEvent
	}

	/// <summary>
	/// None is zero and the other eight members each name one reason. Code can therefore test for
	/// any warning with a comparison against None.
	/// </summary>
	public enum EWarningReason
	{
		None,
		NoEventSelected,
		PeriodPassedEndOfYear,
		PeriodBookedForThisRoom,
		CharacterBusyForThisPeriod,
		ChallengeAlreadyRunningThisPeriod,
		NotEnoughPrecedingFreePeriods,
		RoomFullyBooked,
		RequirementsNotMet
	}

	/// <summary>
	/// A public delegate field, so any holder can replace or clear it. With no subscriber it is
	/// null, and invoking it directly throws NullReferenceException.
	/// </summary>
	public Action<CampusEventInstance> OnClose;

	public void Close() { }
	public bool CommittedWithoutRoom;
	public int CurrentDuration;
	public string CurrentNameOverride;
	public string CurrentOverrideName;
	public int CurrentPeriod;
	public bool CurrentRepeat;
	public RoomInstance CurrentRoom;
	public RoomInstance CurrentSelectedRoom;
	public bool FailedToCreateStudentCourse;
	public bool IsMenuActive;
	public void LockLocation(bool arg0) { }
	/// <summary>
	/// Mode has a private setter, so outside callers switch pages through here. The value is stored
	/// as given, with no check against the current state.
	/// </summary>
	public void ShowMode(EMode mode) { Mode = mode; }

	/// <summary>
	/// The menu's pages: the list of events, or the editor scheduling one.
	/// </summary>
	public enum EMode
	{
		Overview,
		Scheduling,
	}

	/// <summary>
	/// Starts at Overview, the zero member of EMode, until ShowMode assigns another page.
	/// </summary>
	public EMode Mode { get; private set; }
	public int CurrentUserCurrency;
	public int CurrentRoomBaseCost;
	public int CurrentBaseRepeatCount;
	public int CurrentRepeatCost;
	public string LocGroup;
	public void StartEvent(object arg0) { }
	public CourseConfig[] CurrentCampusEventCourses;
	public CampusEventChallengeRequirement[] CurrentChallengeRequirements;
	public CampusEventRewardSet CurrentRewardEvent;
	public CampusEventRoom[] CurrentCampusEventRooms;
	public HubMenuInputPrompt PlayerInputPrompts;
	public BELLENO.Core.Localisation.LocalisedString CommittedWithoutRoomErrorMessage;
	public BELLENO.Core.Localisation.LocalisedString FailedToCreateStudentCourseErrorMessage;
	public CampusEventMenu_EventInspector EventView;
	public void StopLocationLock() { }
}
}
