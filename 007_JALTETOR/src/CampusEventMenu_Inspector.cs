/*
 * Backs a Unity panel for a campus event. Refresh receives the event type, definition,
 * RoomInstance location, settings, a duration and a validity flag. The serialized fields supply an
 * icon, a name text and an input field, a repeat Toggle, cost text, start and edit buttons and
 * requirement widgets. Two instances of the nested ButtonData cover the event and location slots.
 * Other code reacts through public Action fields for start, event and location selection or
 * deletion, and the repeat toggle.
 */
using System;
using I2.Loc;
using Il2CppDummyDll;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;
using TMPro;

namespace JALTETOR;

[Token(Token = "0x2001916")]
public class CampusEventMenu_Inspector : MonoBehaviour
{
	/// <summary>
	/// ButtonData is a [Serializable] plain class rather than a MonoBehaviour. Unity therefore
	/// stores its public fields inline inside the owning component, and the Inspector shows each
	/// instance as a nested group.
	/// </summary>
	[Token(Token = "0x2001917")]
	[Serializable]
	private class ButtonData
	{
		[Address(RVA = "0xFDFE20", Offset = "0xFDE820", VA = "0x180FDFE20")]
		[Token(Token = "0x600741A")]
		public void SetData(AssetReferenceAtlasedSprite icon, string name)
		{
		}

		[Token(Token = "0x600741B")]
		[Address(RVA = "0xFE01E0", Offset = "0xFDEBE0", VA = "0x180FE01E0")]
		public void Destroy()
		{
		}

		/// <summary>
		/// Each slot has both a select button and a delete button. The separate text and choose
		/// roots let the slot's layout be handled per state.
		/// </summary>
		[FieldOffset(Offset = "0x10")]
		[Token(Token = "0x40068BB")]
		public UIButton _buttonSelect;

		[Token(Token = "0x40068BC")]
		[FieldOffset(Offset = "0x18")]
		public UIButton _buttonDelete;

		[FieldOffset(Offset = "0x20")]
		[Token(Token = "0x40068BD")]
		public Image _icon;

		[FieldOffset(Offset = "0x28")]
		[Token(Token = "0x40068BE")]
		public TMP_Text _text;

		[Token(Token = "0x40068BF")]
		[FieldOffset(Offset = "0x30")]
		public Transform _rootText;

		[FieldOffset(Offset = "0x38")]
		[Token(Token = "0x40068C0")]
		public Transform _rootChoose;

		/// <summary>
		/// This handle is private and has no [SerializeField], so Unity leaves it out of the stored
		/// data and it exists only at runtime.
		/// </summary>
		[Token(Token = "0x40068C1")]
		[FieldOffset(Offset = "0x40")]
		private SpriteAsyncOperationHandle _iconOperationHandle;
	}

	[Token(Token = "0x170012E6")]
	public UIButton ButtonEdit
	{
		[Token(Token = "0x600740D")]
		[Address(RVA = "0x7840B0", Offset = "0x782AB0", VA = "0x1807840B0")]
		get
		{
			return null;
		}
	}

	[Token(Token = "0x170012E7")]
	public UIButton ButtonStart
	{
		[Token(Token = "0x600740E")]
		[Address(RVA = "0x871830", Offset = "0x870230", VA = "0x180871830")]
		get
		{
			return null;
		}
	}

	[Address(RVA = "0x12830B0", Offset = "0x1281AB0", VA = "0x1812830B0")]
	[Token(Token = "0x600740F")]
	private void Awake()
	{
	}

	[Address(RVA = "0x1283640", Offset = "0x1282040", VA = "0x181283640")]
	[Token(Token = "0x6007410")]
	public void Refresh(CampusEventType type, CampusEventDefinition definition, RoomInstance location, CampusEventSettings settings, int duration, bool valid)
	{
	}

	[Address(RVA = "0x12844B0", Offset = "0x1282EB0", VA = "0x1812844B0")]
	[Token(Token = "0x6007411")]
	private void OnDestroy()
	{
	}

	[FieldOffset(Offset = "0x18")]
	[SerializeField]
	[Token(Token = "0x40068A8")]
	private Image _imageIcon;

	[FieldOffset(Offset = "0x20")]
	[Token(Token = "0x40068A9")]
	[SerializeField]
	private UINavigationFocus _toggleFocus;

	[FieldOffset(Offset = "0x28")]
	[SerializeField]
	[Token(Token = "0x40068AA")]
	private TMP_Text _textName;

	[FieldOffset(Offset = "0x30")]
	[SerializeField]
	[Token(Token = "0x40068AB")]
	private TMP_InputField _inputName;

	[Token(Token = "0x40068AC")]
	[SerializeField]
	[FieldOffset(Offset = "0x38")]
	private Toggle _toggleRepeat;

	/// <summary>
	/// Both slots share the one ButtonData layout. The event slot and the location slot are two
	/// separate serialized instances.
	/// </summary>
	[FieldOffset(Offset = "0x40")]
	[SerializeField]
	[Token(Token = "0x40068AD")]
	private ButtonData _buttonDataEvent;

	[SerializeField]
	[FieldOffset(Offset = "0x48")]
	[Token(Token = "0x40068AE")]
	private ButtonData _buttonDataLocation;

	[FieldOffset(Offset = "0x50")]
	[SerializeField]
	[Token(Token = "0x40068AF")]
	private TMP_Text _textCost;

	[SerializeField]
	[Token(Token = "0x40068B0")]
	[FieldOffset(Offset = "0x58")]
	private UIButton _buttonStart;

	[Token(Token = "0x40068B1")]
	[FieldOffset(Offset = "0x60")]
	[SerializeField]
	private UIButton _buttonEdit;

	[FieldOffset(Offset = "0x68")]
	[SerializeField]
	[Token(Token = "0x40068B2")]
	private Transform _rootRequiredItems;

	[FieldOffset(Offset = "0x70")]
	[Token(Token = "0x40068B3")]
	[SerializeField]
	private WidgetCourseRequirement[] _requiredItems;

	/// <summary>
	/// Delegates are not serialized by Unity, so subscribers must attach in code. An Action with no
	/// subscribers is null, and invoking it directly throws NullReferenceException. Because these
	/// are public fields, any code can also replace the whole delegate with = instead of adding to
	/// it with +=.
	/// </summary>
	[FieldOffset(Offset = "0x78")]
	[Token(Token = "0x40068B4")]
	public Action OnStartClicked;

	[Token(Token = "0x40068B5")]
	[FieldOffset(Offset = "0x80")]
	public Action OnEventSelected;

	[FieldOffset(Offset = "0x88")]
	[Token(Token = "0x40068B6")]
	public Action OnEventDeleted;

	[FieldOffset(Offset = "0x90")]
	[Token(Token = "0x40068B7")]
	public Action OnLocationSelected;

	[Token(Token = "0x40068B8")]
	[FieldOffset(Offset = "0x98")]
	public Action OnLocationDeleted;

	/// <summary>
	/// Unlike the other callbacks, this one passes a bool to its subscribers.
	/// </summary>
	[Token(Token = "0x40068B9")]
	[FieldOffset(Offset = "0xA0")]
	public Action<bool> OnRepeatToggled;

	[Token(Token = "0x40068BA")]
	[FieldOffset(Offset = "0xA8")]
	private SpriteAsyncOperationHandle _imageIconOperationHandle;
}
