/*
 * A list entry for one remix challenge in a scroll view. It keeps the bound RemixChallengeData in
 * _data and exposes that data's Config through RemixChallengeConfig. Selection is set from outside
 * through SetSelected, which stores the flag and then calls RefreshSelectionState. Prefab
 * references, colour pairs and two async sprite handles are held for each entry.
 */
using Il2CppDummyDll;
using TMPro;
using static JALTETOR.Challenge;
using BELLENO.Core.Addressables;
using BELLENO.Core.Input;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

[Token(Token = "0x2001AF8")]
public class RemixMenu_ChallengeListItem : ScrollViewItem
{
	[Token(Token = "0x40078D4")]
	[FieldOffset(Offset = "0x40")]
	[SerializeField]
	private UIButton _button;

	[Token(Token = "0x40078D5")]
	[FieldOffset(Offset = "0x48")]
	[SerializeField]
	private Image _imageIcon;

	[Token(Token = "0x40078D6")]
	[FieldOffset(Offset = "0x50")]
	[SerializeField]
	private Image _imageBackground;

	[Token(Token = "0x40078D7")]
	[FieldOffset(Offset = "0x58")]
	[SerializeField]
	private TMP_Text _textName;

	[Token(Token = "0x40078D8")]
	[FieldOffset(Offset = "0x60")]
	[SerializeField]
	private TMP_Text _textDesc;

	[Token(Token = "0x40078D9")]
	[FieldOffset(Offset = "0x68")]
	[SerializeField]
	private Image _headerBanner;

	[Token(Token = "0x40078DA")]
	[FieldOffset(Offset = "0x70")]
	[SerializeField]
	private GameObject _selectedHighlight;

	/// <summary>
	/// Serialized colours set on the prefab in selected/unselected and affordable/unaffordable
	/// pairs. Color is a struct, so each value sits inline in the component.
	/// </summary>
	[Token(Token = "0x40078DB")]
	[FieldOffset(Offset = "0x78")]
	[SerializeField]
	private Color _selectedBannerColour;

	[Token(Token = "0x40078DC")]
	[FieldOffset(Offset = "0x88")]
	[SerializeField]
	private Color _unselectedBannerColour;

	[Token(Token = "0x40078DD")]
	[FieldOffset(Offset = "0x98")]
	[SerializeField]
	private Color _selectedTitleTextColour;

	[Token(Token = "0x40078DE")]
	[FieldOffset(Offset = "0xA8")]
	[SerializeField]
	private Color _unselectedTitleTextColour;

	[Token(Token = "0x40078DF")]
	[FieldOffset(Offset = "0xB8")]
	[SerializeField]
	private Color _affordablePointsColour;

	[Token(Token = "0x40078E0")]
	[FieldOffset(Offset = "0xC8")]
	[SerializeField]
	private Color _unaffordablePointsColour;

	/// <summary>
	/// SetSelected writes this flag before it calls RefreshSelectionState, so that method sees the
	/// new value. As a bool, it starts false, so a new entry is unselected until told otherwise.
	/// </summary>
	[Token(Token = "0x40078E1")]
	[FieldOffset(Offset = "0xD8")]
	private bool _selected;

	/// <summary>
	/// RemixChallengeConfig reads this with ?., so asking for the config of an unbound entry
	/// returns null instead of throwing a NullReferenceException.
	/// </summary>
	[Token(Token = "0x40078E2")]
	[FieldOffset(Offset = "0xE0")]
	private RemixChallengeData _data;

	/// <summary>
	/// Sprite load handles kept as fields, so they last beyond the call that starts a load. Each
	/// entry holds its own pair.
	/// </summary>
	[Token(Token = "0x40078E3")]
	[FieldOffset(Offset = "0xE8")]
	private SpriteAsyncOperationHandle _spriteHandle;

	[Token(Token = "0x40078E4")]
	[FieldOffset(Offset = "0x110")]
	private SpriteAsyncOperationHandle _backgroundSpriteHandle;

	[Token(Token = "0x17001447")]
	public UIButton Button
	{
		[Token(Token = "0x6008241")]
		[Address(RVA = "0x7E7570", Offset = "0x7E5F70", VA = "0x1807E7570")]
		get
		{
			return null;
		}
	}

	[Token(Token = "0x17001448")]
	public override UINavigationFocus NavigationFocus
	{
		[Token(Token = "0x6008242")]
		[Address(RVA = "0x7E7570", Offset = "0x7E5F70", VA = "0x1807E7570", Slot = "6")]
		get
		{
			return null;
		}
	}

	[Token(Token = "0x6008243")]
	[Address(RVA = "0xBBDD90", Offset = "0xBBC790", VA = "0x180BBDD90", Slot = "7")]
	public override void Refresh(IData dataIn)
	{
	}

	[Token(Token = "0x6008244")]
	[Address(RVA = "0xBBE420", Offset = "0xBBCE20", VA = "0x180BBE420")]
	public void RefreshSelectionState()
	{
	}

	[Token(Token = "0x6008245")]
	[Address(RVA = "0xBBE660", Offset = "0xBBD060", VA = "0x180BBE660")]
	private void OnDestroy()
	{
	}

	/// <summary>
	/// The challenge this entry shows; null before the entry is bound.
	/// </summary>
	public RemixChallengeLiteConfig RemixChallengeConfig => _data?.Config;

	/// <summary>
	/// Whether the list's initial focus may start on this entry.
	/// </summary>
	public bool IsRelevant { get; set; }

	/// <summary>
	/// The flag is stored first and the refresh comes second. There is no check for an unchanged
	/// value, so calling this twice with the same argument refreshes twice.
	/// </summary>
	public void SetSelected(bool selected)
	{
		_selected = selected;
		RefreshSelectionState();
	}
}
