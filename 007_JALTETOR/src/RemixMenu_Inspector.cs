/*
 * A detail panel for one remix challenge, with start, restart, continue and install buttons,
 * texts, icons and two content areas, Overview and Scores, each with its own tab and layout group.
 * What the panel is showing is kept in instance fields: the challenge config and save slot, the
 * shown and swapping flags, the current ButtonsMode and ETabState, three async sprite handles and
 * a cache of score items. Outside code listens through the public OnContinueChallenge and
 * OnRestartChallenge fields. Unity calls Awake, Update and OnDestroy itself, while Inspect and
 * UpdateInput are public entry points.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Il2CppDummyDll;
using TMPro;
using static JALTETOR.Challenge;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

[Token(Token = "0x2001AF9")]
public partial class RemixMenu_Inspector : MonoBehaviour
{
	/// <summary>
	/// Values follow declaration order, so None is 0, Start 1, ContineRestart 2 and Install 3.
	/// Reordering them changes the number behind any stored mode.
	/// </summary>
	[Token(Token = "0x2001AFA")]
	public enum ButtonsMode
	{
		[Token(Token = "0x4007915")]
		None,
		[Token(Token = "0x4007916")]
		Start,
		[Token(Token = "0x4007917")]
		ContineRestart,
		[Token(Token = "0x4007918")]
		Install
	}

	/// <summary>
	/// None is 0, Overview 1 and Scores 2, so an unset ETabState field reads as None, not as either
	/// tab.
	/// </summary>
	[Token(Token = "0x2001AFB")]
	public enum ETabState
	{
		[Token(Token = "0x400791A")]
		None,
		[Token(Token = "0x400791B")]
		Overview,
		[Token(Token = "0x400791C")]
		Scores
	}

	/// <summary>
	/// Animator parameter ids shared by every inspector because they are static. Being readonly,
	/// they can only be assigned in an initializer or in the static constructor, which runs once
	/// before the type is first used.
	/// </summary>
	[Token(Token = "0x40078E5")]
	[FieldOffset(Offset = "0x0")]
	private static readonly int ShowParam;

	[Token(Token = "0x40078E6")]
	[FieldOffset(Offset = "0x4")]
	private static readonly int HideParam;

	[Token(Token = "0x40078E7")]
	[FieldOffset(Offset = "0x8")]
	private static readonly int SwapParam;

	[Token(Token = "0x40078E8")]
	[FieldOffset(Offset = "0x18")]
	[SerializeField]
	private Animator _animator;

	[Token(Token = "0x40078E9")]
	[FieldOffset(Offset = "0x20")]
	[SerializeField]
	private UIButton _buttonStart;

	[Token(Token = "0x40078EA")]
	[FieldOffset(Offset = "0x28")]
	[SerializeField]
	private UIButton _buttonRestart;

	[Token(Token = "0x40078EB")]
	[FieldOffset(Offset = "0x30")]
	[SerializeField]
	private UIButton _buttonContinue;

	[Token(Token = "0x40078EC")]
	[FieldOffset(Offset = "0x38")]
	[SerializeField]
	private UIButton _buttonInstall;

	[Token(Token = "0x40078ED")]
	[FieldOffset(Offset = "0x40")]
	[SerializeField]
	private Image _challengeIcon;

	/// <summary>
	/// One layout group for each content area, so the Overview and Scores sections are each laid
	/// out apart from the other.
	/// </summary>
	[Token(Token = "0x40078EE")]
	[FieldOffset(Offset = "0x48")]
	[SerializeField]
	private PelteNiaLayoutGroup _layoutGroupOverview;

	[Token(Token = "0x40078EF")]
	[FieldOffset(Offset = "0x50")]
	[SerializeField]
	private PelteNiaLayoutGroup _layoutGroupScores;

	[Token(Token = "0x40078F0")]
	[FieldOffset(Offset = "0x58")]
	[SerializeField]
	private ScrollRect _scrollRect;

	[Token(Token = "0x40078F1")]
	[FieldOffset(Offset = "0x60")]
	[SerializeField]
	private UITab _overviewTab;

	[Token(Token = "0x40078F2")]
	[FieldOffset(Offset = "0x68")]
	[SerializeField]
	private GameObject _overviewContent;

	[Token(Token = "0x40078F3")]
	[FieldOffset(Offset = "0x70")]
	[SerializeField]
	private TMP_Text _textName;

	[Token(Token = "0x40078F4")]
	[FieldOffset(Offset = "0x78")]
	[SerializeField]
	private TMP_Text _textDesc;

	[Token(Token = "0x40078F5")]
	[FieldOffset(Offset = "0x80")]
	[SerializeField]
	private TMP_Text _textSummary;

	[Token(Token = "0x40078F6")]
	[FieldOffset(Offset = "0x88")]
	[SerializeField]
	private GameObject _rootBestResult;

	[Token(Token = "0x40078F7")]
	[FieldOffset(Offset = "0x90")]
	[SerializeField]
	private TMP_Text _textBestResult;

	[Token(Token = "0x40078F8")]
	[FieldOffset(Offset = "0x98")]
	[SerializeField]
	private Image _bestTrophyIcon;

	[Token(Token = "0x40078F9")]
	[FieldOffset(Offset = "0xA0")]
	[SerializeField]
	private GameObject _inProgressContainer;

	[Token(Token = "0x40078FA")]
	[FieldOffset(Offset = "0xA8")]
	[SerializeField]
	private TMP_Text _textInProgressScore;

	[Token(Token = "0x40078FB")]
	[FieldOffset(Offset = "0xB0")]
	[SerializeField]
	private TMP_Text _textInProgressYear;

	[Token(Token = "0x40078FC")]
	[FieldOffset(Offset = "0xB8")]
	[SerializeField]
	private TMP_Text _textInProgressMonth;

	[Token(Token = "0x40078FD")]
	[FieldOffset(Offset = "0xC0")]
	[SerializeField]
	private Image _inProgressTrophyIcon;

	[Token(Token = "0x40078FE")]
	[FieldOffset(Offset = "0xC8")]
	[SerializeField]
	private GameObject _DLCRoot;

	[Token(Token = "0x40078FF")]
	[FieldOffset(Offset = "0xD0")]
	[SerializeField]
	private TMP_Text _DLCText;

	[Token(Token = "0x4007900")]
	[FieldOffset(Offset = "0xD8")]
	[SerializeField]
	private UITab _scoresTab;

	[Token(Token = "0x4007901")]
	[FieldOffset(Offset = "0xE0")]
	[SerializeField]
	private GameObject _scoresContent;

	[Token(Token = "0x4007902")]
	[FieldOffset(Offset = "0xE8")]
	[SerializeField]
	private GameObject _scoreEntryPrefab;

	/// <summary>
	/// Serialized LocalisedString values for store labels: one generic label and one for each
	/// platform store. GetStoreButtonText returns a string for the store button.
	/// </summary>
	[Token(Token = "0x4007903")]
	[FieldOffset(Offset = "0xF0")]
	[SerializeField]
	private LocalisedString _locStoreGeneric;

	[Token(Token = "0x4007904")]
	[FieldOffset(Offset = "0x100")]
	[SerializeField]
	private LocalisedString _locStoreSteam;

	[Token(Token = "0x4007905")]
	[FieldOffset(Offset = "0x110")]
	[SerializeField]
	private LocalisedString _locStoreSwitch;

	[Token(Token = "0x4007906")]
	[FieldOffset(Offset = "0x120")]
	[SerializeField]
	private LocalisedString _locStorePlaystation;

	[Token(Token = "0x4007907")]
	[FieldOffset(Offset = "0x130")]
	[SerializeField]
	private LocalisedString _locStoreMicrosoft;

	/// <summary>
	/// These are public fields, not events. Assigning with = replaces every earlier subscriber, and
	/// any code holding a reference can invoke or clear them.
	/// </summary>
	[Token(Token = "0x4007908")]
	[FieldOffset(Offset = "0x140")]
	public Action OnContinueChallenge;

	[Token(Token = "0x4007909")]
	[FieldOffset(Offset = "0x148")]
	public Action OnRestartChallenge;

	[Token(Token = "0x400790A")]
	[FieldOffset(Offset = "0x150")]
	private RemixChallengeLiteConfig _selectedChallengeConfig;

	[Token(Token = "0x400790B")]
	[FieldOffset(Offset = "0x158")]
	private int _saveSlot;

	/// <summary>
	/// Both flags default to false, so a new panel counts as neither shown nor swapping until code
	/// sets them.
	/// </summary>
	[Token(Token = "0x400790C")]
	[FieldOffset(Offset = "0x15C")]
	private bool _shown;

	[Token(Token = "0x400790D")]
	[FieldOffset(Offset = "0x15D")]
	private bool _swapping;

	/// <summary>
	/// Three handles, one for each Image that can show a loaded sprite: the challenge icon, the
	/// best-result trophy and the in-progress trophy. Each is a separate field, so every load is
	/// tracked on its own.
	/// </summary>
	[Token(Token = "0x400790E")]
	[FieldOffset(Offset = "0x160")]
	private SpriteAsyncOperationHandle _challengeIconSpriteHandle;

	[Token(Token = "0x400790F")]
	[FieldOffset(Offset = "0x188")]
	private SpriteAsyncOperationHandle _trophyIconSpriteHandle;

	[Token(Token = "0x4007910")]
	[FieldOffset(Offset = "0x1B0")]
	private SpriteAsyncOperationHandle _inProgressTrophyIconSpriteHandle;

	/// <summary>
	/// Enum fields start at 0, so the mode begins as ButtonsMode.None and the tab as
	/// ETabState.None.
	/// </summary>
	[Token(Token = "0x4007911")]
	[FieldOffset(Offset = "0x1D8")]
	private ButtonsMode _currentButtonsMode;

	[Token(Token = "0x4007912")]
	[FieldOffset(Offset = "0x1DC")]
	private ETabState _currentTab;

	/// <summary>
	/// There is no initializer, so this list is null until something assigns it.
	/// EnsureScoreItemsExist takes the number of score items wanted.
	/// </summary>
	[Token(Token = "0x4007913")]
	[FieldOffset(Offset = "0x1E0")]
	private List<RemixMenu_Inspector_ScoreItem> _leaderboardEntryCache;

	/// <summary>
	/// The property has only a getter, so outside code can read the button mode but cannot change
	/// it.
	/// </summary>
	[Token(Token = "0x17001449")]
	public ButtonsMode CurrentButtonsMode
	{
		[Token(Token = "0x6008247")]
		[Address(RVA = "0xBBE690", Offset = "0xBBD090", VA = "0x180BBE690")]
		get
		{
			return default(ButtonsMode);
		}
	}

	[Token(Token = "0x6008248")]
	[Address(RVA = "0xBBE6A0", Offset = "0xBBD0A0", VA = "0x180BBE6A0")]
	private void Awake()
	{
	}

	[Token(Token = "0x6008249")]
	[Address(RVA = "0xBBEAA0", Offset = "0xBBD4A0", VA = "0x180BBEAA0")]
	private void OnInstallClicked()
	{
	}

	/// <summary>
	/// Returns an IEnumerator, which is the form Unity's StartCoroutine accepts. It takes the
	/// IDLCConfig whose product page is wanted.
	/// </summary>
	[Token(Token = "0x600824A")]
	[Address(RVA = "0xBBEC60", Offset = "0xBBD660", VA = "0x180BBEC60")]
	private IEnumerator OpenProductPageForDLC(IDLCConfig dlcConfig)
	{
		return null;
	}

	[Token(Token = "0x600824B")]
	[Address(RVA = "0xBBECF0", Offset = "0xBBD6F0", VA = "0x180BBECF0")]
	private void Update()
	{
	}

	[Token(Token = "0x600824C")]
	[Address(RVA = "0xBBED30", Offset = "0xBBD730", VA = "0x180BBED30")]
	public bool UpdateInput()
	{
		return default;
	}

	[Token(Token = "0x600824D")]
	[Address(RVA = "0xBBF130", Offset = "0xBBDB30", VA = "0x180BBF130")]
	private void RestartChallenge()
	{
	}

	[Token(Token = "0x600824E")]
	[Address(RVA = "0xBBF410", Offset = "0xBBDE10", VA = "0x180BBF410")]
	public void Inspect(RemixChallengeLiteConfig challengeConfig, int saveSlot)
	{
	}

	[Token(Token = "0x600824F")]
	[Address(RVA = "0xBBF700", Offset = "0xBBE100", VA = "0x180BBF700")]
	private void OnHideComplete()
	{
	}

	[Token(Token = "0x6008250")]
	[Address(RVA = "0xBBF720", Offset = "0xBBE120", VA = "0x180BBF720")]
	private void RefreshVisuals()
	{
	}

	[Token(Token = "0x6008251")]
	[Address(RVA = "0xBC0020", Offset = "0xBBEA20", VA = "0x180BC0020")]
	private string GetStoreButtonText()
	{
		return null;
	}

	[Token(Token = "0x6008252")]
	[Address(RVA = "0xBC0030", Offset = "0xBBEA30", VA = "0x180BC0030")]
	private void ActivateTab(ETabState newTab)
	{
	}

	[Token(Token = "0x6008253")]
	[Address(RVA = "0xBC01B0", Offset = "0xBBEBB0", VA = "0x180BC01B0")]
	private void ScrollVertical(float direction)
	{
	}

	[Token(Token = "0x6008254")]
	[Address(RVA = "0xBC04F0", Offset = "0xBBEEF0", VA = "0x180BC04F0")]
	private void OnDestroy()
	{
	}

	/// <summary>
	/// Takes the save header together with the current and best ChallengeModeScore, while
	/// RefreshVisual_Scores takes only the best score.
	/// </summary>
	[Token(Token = "0x6008255")]
	[Address(RVA = "0xBC0530", Offset = "0xBBEF30", VA = "0x180BC0530")]
	private void RefreshVisual_Overview(SaveFileHeader saveHeader, ChallengeModeScore currentRemixScore, ChallengeModeScore bestRemixScore)
	{
	}

	[Token(Token = "0x6008256")]
	[Address(RVA = "0xBC0CC0", Offset = "0xBBF6C0", VA = "0x180BC0CC0")]
	private void RefreshVisual_Scores(ChallengeModeScore bestRemixScore)
	{
	}

	[Token(Token = "0x6008257")]
	[Address(RVA = "0xBC1B10", Offset = "0xBC0510", VA = "0x180BC1B10")]
	private void EnsureScoreItemsExist(int numItems)
	{
	}

	[Token(Token = "0x6008259")]
	[Address(RVA = "0xBC2150", Offset = "0xBC0B50", VA = "0x180BC2150")]
	static RemixMenu_Inspector()
	{
	}
}
