/*
 * Backs a Unity panel that inspects one CampusEventDefinition. Serialized references tie it to an
 * Animator, name and description texts, an icon image, cost backgrounds and colours, requirement
 * and reward widgets, a duration label and a confirm button. Private runtime fields hold the
 * parent CampusEventMenu passed to Setup, the current definition, a list of RoomInstance locations
 * given to SetEventData, a previewed room, a selected room and flags for shown, swapping,
 * listeners and challenge mode. Challenge events get a parallel set of content area, layout group,
 * description, cost, requirement and reward fields.
 */
using System.Collections.Generic;
using I2.Loc;
using Il2CppDummyDll;
using TMPro;
using BELLENO.Core.Addressables;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

[Token(Token = "0x2001915")]
public class CampusEventMenu_EventInspector : MonoBehaviour
{
	[Token(Token = "0x170012E4")]
	public CampusEventDefinition Event
	{
		[Token(Token = "0x60073FA")]
		[Address(RVA = "0x7A3060", Offset = "0x7A1A60", VA = "0x1807A3060")]
		get
		{
			return null;
		}
	}

	[Token(Token = "0x170012E5")]
	public UIButton ButtonConfirm
	{
		[Token(Token = "0x60073FB")]
		[Address(RVA = "0x819670", Offset = "0x818070", VA = "0x180819670")]
		get
		{
			return null;
		}
	}

	[Address(RVA = "0x1280390", Offset = "0x127ED90", VA = "0x181280390")]
	[Token(Token = "0x60073FC")]
	public void Setup(CampusEventMenu parenthub)
	{
	}

	[Address(RVA = "0x12804E0", Offset = "0x127EEE0", VA = "0x1812804E0")]
	[Token(Token = "0x60073FD")]
	public void Cleanup()
	{
	}

	[Token(Token = "0x60073FE")]
	[Address(RVA = "0x12805D0", Offset = "0x127EFD0", VA = "0x1812805D0")]
	private void SetupListeners()
	{
	}

	[Address(RVA = "0x12804E0", Offset = "0x127EEE0", VA = "0x1812804E0")]
	[Token(Token = "0x60073FF")]
	private void ClearListeners()
	{
	}

	[Address(RVA = "0x12806B0", Offset = "0x127F0B0", VA = "0x1812806B0")]
	[Token(Token = "0x6007400")]
	public void SetEventData(CampusEventDefinition definition, List<RoomInstance> validLocations)
	{
	}

	/// <summary>
	/// The setter is private, so outside code can change this value only through
	/// SetCurrentSelectedRoom.
	/// </summary>
	[Token(Token = "0x6007401")]
	[Address(RVA = "0x1280C80", Offset = "0x127F680", VA = "0x181280C80")]
	public RoomInstance CurrentSelectedRoom { get; private set; }

	/// <summary>
	/// Stores the given room without any check, so a null argument is stored as well and
	/// CurrentSelectedRoom then reads null.
	/// </summary>
	public void SetCurrentSelectedRoom(RoomInstance room)
	{
		CurrentSelectedRoom = room;
	}

	public void RefreshLocation()
	{
	}

	[Address(RVA = "0x1280D00", Offset = "0x127F700", VA = "0x181280D00")]
	[Token(Token = "0x6007402")]
	public void Hide()
	{
	}

	[Address(RVA = "0x1280DE0", Offset = "0x127F7E0", VA = "0x181280DE0")]
	[Token(Token = "0x6007403")]
	private void OnHideComplete()
	{
	}

	[Address(RVA = "0x1280F10", Offset = "0x127F910", VA = "0x181280F10")]
	[Token(Token = "0x6007404")]
	public void RefreshVisuals()
	{
	}

	[Address(RVA = "0x12821A0", Offset = "0x1280BA0", VA = "0x1812821A0")]
	[Token(Token = "0x6007405")]
	private void PopulateChallengeRewards()
	{
	}

	[Token(Token = "0x6007406")]
	[Address(RVA = "0x1282500", Offset = "0x1280F00", VA = "0x181282500")]
	private void PopulateEventRewards()
	{
	}

	[Token(Token = "0x6007407")]
	[Address(RVA = "0x1282930", Offset = "0x1281330", VA = "0x181282930")]
	private void SetRequirementsByRoom(RoomInstance room, int requiredItemsArrayIndex)
	{
	}

	[Token(Token = "0x6007408")]
	[Address(RVA = "0x1282D80", Offset = "0x1281780", VA = "0x181282D80")]
	private void OnStartEdit()
	{
	}

	[Token(Token = "0x6007409")]
	[Address(RVA = "0x1282DB0", Offset = "0x12817B0", VA = "0x181282DB0")]
	private void UpdateDurationString()
	{
	}

	[Address(RVA = "0x1282F40", Offset = "0x1281940", VA = "0x181282F40")]
	[Token(Token = "0x600740A")]
	private void OnDestroy()
	{
	}

	/// <summary>
	/// ShowParam, HideParam and SwapParam are static readonly. One value of each is shared by every
	/// inspector instance, and it cannot be reassigned outside a static constructor.
	/// </summary>
	[Token(Token = "0x400687C")]
	[FieldOffset(Offset = "0x0")]
	private static readonly int ShowParam;

	[Token(Token = "0x400687D")]
	[FieldOffset(Offset = "0x4")]
	private static readonly int HideParam;

	[Token(Token = "0x400687E")]
	[FieldOffset(Offset = "0x8")]
	private static readonly int SwapParam;

	/// <summary>
	/// Unity fills [SerializeField] fields like this one from the Inspector rather than from code,
	/// while they stay private to other classes.
	/// </summary>
	[FieldOffset(Offset = "0x18")]
	[SerializeField]
	[Token(Token = "0x400687F")]
	private Animator _animator;

	[Token(Token = "0x4006880")]
	[FieldOffset(Offset = "0x20")]
	[SerializeField]
	private GameObject _eventContentArea;

	[SerializeField]
	[Token(Token = "0x4006881")]
	[FieldOffset(Offset = "0x28")]
	private GameObject _challengeContentArea;

	[FieldOffset(Offset = "0x30")]
	[Token(Token = "0x4006882")]
	[SerializeField]
	private PelteNiaLayoutGroup _challengeContentLayoutGroup;

	[FieldOffset(Offset = "0x38")]
	[SerializeField]
	[Token(Token = "0x4006883")]
	private TMP_Text _textName;

	[FieldOffset(Offset = "0x40")]
	[Token(Token = "0x4006884")]
	[SerializeField]
	private TMP_Text _textDescription;

	[SerializeField]
	[FieldOffset(Offset = "0x48")]
	[Token(Token = "0x4006885")]
	private TMP_Text _textDescriptionChallenge;

	[FieldOffset(Offset = "0x50")]
	[Token(Token = "0x4006886")]
	[SerializeField]
	private Image _imageIcon;

	[FieldOffset(Offset = "0x58")]
	[Token(Token = "0x4006887")]
	[SerializeField]
	private Image _costBackground;

	[SerializeField]
	[Token(Token = "0x4006888")]
	[FieldOffset(Offset = "0x60")]
	private Image _costBackgroundChallenge;

	/// <summary>
	/// Color is a struct, so each of these two fields holds its own value. If one is never set in
	/// the Inspector it defaults to all channels zero, which is transparent black.
	/// </summary>
	[Token(Token = "0x4006889")]
	[FieldOffset(Offset = "0x68")]
	[SerializeField]
	private Color _costBackgroundAffordColour;

	[FieldOffset(Offset = "0x78")]
	[SerializeField]
	[Token(Token = "0x400688A")]
	private Color _costBackgroundCantAffordColour;

	[Token(Token = "0x400688B")]
	[SerializeField]
	[FieldOffset(Offset = "0x88")]
	private TMP_Text _textCost;

	[Token(Token = "0x400688C")]
	[SerializeField]
	[FieldOffset(Offset = "0x90")]
	private TMP_Text _textCostChallenge;

	[FieldOffset(Offset = "0x98")]
	[Token(Token = "0x400688D")]
	[SerializeField]
	private TMP_Text _textDuration;

	[Token(Token = "0x400688E")]
	[SerializeField]
	[FieldOffset(Offset = "0xA0")]
	private LocalisedString _localisedDurationFormat;

	[Token(Token = "0x400688F")]
	[SerializeField]
	[FieldOffset(Offset = "0xB0")]
	private UIButton _buttonConfirm;

	[Token(Token = "0x4006890")]
	[FieldOffset(Offset = "0xB8")]
	[SerializeField]
	private Transform _rootRequiredItems;

	[Token(Token = "0x4006891")]
	[FieldOffset(Offset = "0xC0")]
	[SerializeField]
	private Transform _rootRequiredItemsChallenge;

	/// <summary>
	/// Serialized arrays have the length set in the Inspector. The normal and challenge requirement
	/// widgets are kept in separate arrays, each with its own root Transform above.
	/// </summary>
	[Token(Token = "0x4006892")]
	[FieldOffset(Offset = "0xC8")]
	[SerializeField]
	private WidgetCourseRequirement[] _requiredItems;

	[SerializeField]
	[FieldOffset(Offset = "0xD0")]
	[Token(Token = "0x4006893")]
	private WidgetCourseRequirement[] _requiredItemsChallenge;

	/// <summary>
	/// There is only one reward effects array. The challenge side uses the separate cash and kudosh
	/// objects and texts below.
	/// </summary>
	[FieldOffset(Offset = "0xD8")]
	[Token(Token = "0x4006894")]
	[SerializeField]
	private WidgetTextWithIcon[] _rewardEffects;

	[SerializeField]
	[FieldOffset(Offset = "0xE0")]
	[Token(Token = "0x4006895")]
	private GameObject _cashRewardObjectChallenge;

	[FieldOffset(Offset = "0xE8")]
	[Token(Token = "0x4006896")]
	[SerializeField]
	private GameObject _kudoshRewardObjectChallenge;

	[Token(Token = "0x4006897")]
	[FieldOffset(Offset = "0xF0")]
	[SerializeField]
	private TMP_Text _textCashRewardChallenge;

	[Token(Token = "0x4006898")]
	[FieldOffset(Offset = "0xF8")]
	[SerializeField]
	private TMP_Text _textKudoshRewardChallenge;

	[SerializeField]
	[FieldOffset(Offset = "0x100")]
	[Token(Token = "0x4006899")]
	private LocalisedString _localisedLevelFormat;

	[Token(Token = "0x400689A")]
	[SerializeField]
	[FieldOffset(Offset = "0x110")]
	private TMP_Text _textRecommendedStudentChallenge;

	/// <summary>
	/// These prompt fields are protected rather than private, so subclasses can read and replace
	/// them. They are still filled from the Inspector.
	/// </summary>
	[FieldOffset(Offset = "0x118")]
	[SerializeField]
	[Token(Token = "0x400689B")]
	protected HubMenuInputPrompt.PromptData _bookEventPrompt;

	[Token(Token = "0x400689C")]
	[SerializeField]
	[FieldOffset(Offset = "0x120")]
	protected HubMenuInputPrompt.PromptData _editEventPrompt;

	/// <summary>
	/// No field from here to the end has [SerializeField], and all are private, so Unity does not
	/// store them. They exist only at runtime and start at default values, which means null, false
	/// or zero.
	/// </summary>
	[Token(Token = "0x400689D")]
	[FieldOffset(Offset = "0x128")]
	private CampusEventMenu _parentHub;

	[FieldOffset(Offset = "0x130")]
	[Token(Token = "0x400689E")]
	private CampusEventDefinition _eventDefinition;

	[FieldOffset(Offset = "0x138")]
	[Token(Token = "0x400689F")]
	private List<RoomInstance> _validLocations;

	[Token(Token = "0x40068A0")]
	[FieldOffset(Offset = "0x140")]
	private RoomInstance _previewedRoom;

	/// <summary>
	/// Four runtime flags, each false on a new instance until code sets it.
	/// </summary>
	[Token(Token = "0x40068A1")]
	[FieldOffset(Offset = "0x148")]
	private bool _shown;

	[Token(Token = "0x40068A2")]
	[FieldOffset(Offset = "0x149")]
	private bool _swapping;

	[Token(Token = "0x40068A3")]
	[FieldOffset(Offset = "0x14A")]
	private bool _listenersSetup;

	[Token(Token = "0x40068A4")]
	[FieldOffset(Offset = "0x14B")]
	private bool _isChallengeEvent;

	/// <summary>
	/// The challenge definition and rewards are separate from _eventDefinition. They are held
	/// alongside it, and _isChallengeEvent marks the challenge mode.
	/// </summary>
	[FieldOffset(Offset = "0x150")]
	[Token(Token = "0x40068A5")]
	private Challenge_Event _challengeDefinition;

	[Token(Token = "0x40068A6")]
	[FieldOffset(Offset = "0x158")]
	private ChallengeReward _challengeRewards;

	[FieldOffset(Offset = "0x160")]
	[Token(Token = "0x40068A7")]
	private SpriteAsyncOperationHandle _imageIconOperationHandle;
}
