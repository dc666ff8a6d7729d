/*
 * Collects, in one ScriptableObjectWithID asset, references to the popup and message definitions
 * for many separate situations: cancelling work, rejecting research, selling rooms and buildings,
 * save handling, quitting, warnings, DLC and package notices, and remix challenges. Each field's
 * type decides what the popup can carry; the specialised types, such as
 * MessageSellBuildingDefinition or MessageWithDisclaimerDefinition, have their own CreateMessage
 * signatures or extra fields. The DLC and package notices come in _Default, _XBX and _SWITCH
 * variants, and each group has a getter-only property with the same name stem. Every field is
 * public, so Unity serializes it into the asset and it can be assigned there.
 */
using Il2CppDummyDll;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2001184")]
public class MessageQueuePopupConfig : ScriptableObjectWithID
{
	/// <summary>
	/// General two-button definition; despite the underscore prefix it is public, so it still
	/// serializes and other code can reach it.
	/// </summary>
	[Token(Token = "0x4004A97")]
	[FieldOffset(Offset = "0x20")]
	public MessagePopup2ButtonDefinition _generalMessagePopup2ButtonDefinition;

	[Token(Token = "0x4004A98")]
	[FieldOffset(Offset = "0x28")]
	public MessagePopup2ButtonDefinition MessageWithPhotoDescription2ButtonDefinition;

	/// <summary>
	/// Training, research and marketing cancellation each have a dedicated definition class, not
	/// the plain popup type.
	/// </summary>
	[Token(Token = "0x4004A99")]
	[FieldOffset(Offset = "0x30")]
	public MessageCancelTrainingDefinition CancelTrainingDefinition;

	[Token(Token = "0x4004A9A")]
	[FieldOffset(Offset = "0x38")]
	public MessageCancelResearchProjectDefinition CancelResearchProjectDefinition;

	/// <summary>
	/// Its CreateMessage takes the ResearchProject, its ResearchProjectDefinition and an optional
	/// response callback.
	/// </summary>
	[Token(Token = "0x4004A9B")]
	[FieldOffset(Offset = "0x40")]
	public MessageRejectResearchProjectDefinition RejectResearchProjectDefinition;

	[Token(Token = "0x4004A9C")]
	[FieldOffset(Offset = "0x48")]
	public MessageCancelMarketingCampaignDefinition CancelMarketingCampaignDefinition;

	[Token(Token = "0x4004A9D")]
	[FieldOffset(Offset = "0x50")]
	public MessagePopupDefinition MessageYearStartDefinition;

	/// <summary>
	/// Room and renovation cancellation use the plain MessagePopupDefinition, unlike the
	/// cancellations above.
	/// </summary>
	[Token(Token = "0x4004A9E")]
	[FieldOffset(Offset = "0x58")]
	public MessagePopupDefinition CancelRoomDefinition;

	[Token(Token = "0x4004A9F")]
	[FieldOffset(Offset = "0x60")]
	public MessagePopupDefinition CancelRenovationDefinition;

	/// <summary>
	/// Selling has three entries: this room definition, the specialised SellBuildingDefinition and
	/// a separate two-button confirmation.
	/// </summary>
	[Token(Token = "0x4004AA0")]
	[FieldOffset(Offset = "0x68")]
	public MessagePopup2ButtonDefinition SellRoomDefinition;

	/// <summary>
	/// Its CreateMessage takes the RoomInstance to sell, so the resulting message can expose it
	/// through its Room property.
	/// </summary>
	[Token(Token = "0x4004AA1")]
	[FieldOffset(Offset = "0x70")]
	public MessageSellBuildingDefinition SellBuildingDefinition;

	[Token(Token = "0x4004AA2")]
	[FieldOffset(Offset = "0x78")]
	public MessagePopup2ButtonDefinition SellBuildingConfirmationDefinition;

	/// <summary>
	/// The save entries (overwrite, delete and corrupt sandbox save) are plain popups, while the
	/// save error below has its own type.
	/// </summary>
	[Token(Token = "0x4004AA3")]
	[FieldOffset(Offset = "0x80")]
	public MessagePopupDefinition OverwriteSaveDefinition;

	[Token(Token = "0x4004AA4")]
	[FieldOffset(Offset = "0x88")]
	public MessagePopupDefinition DeleteSaveDefinition;

	[Token(Token = "0x4004AA5")]
	[FieldOffset(Offset = "0x90")]
	public MessagePopupDefinition CorruptSandboxSaveDefinition;

	/// <summary>
	/// Two locked-unlockable warnings exist side by side; the _PlayFab suffix is all that separates
	/// this one from LoadUnlockableLockedWarning.
	/// </summary>
	[Token(Token = "0x4004AA6")]
	[FieldOffset(Offset = "0x98")]
	public MessageLockedUnlockableDefinition LoadUnlockableLockedWarning_PlayFab;

	[Token(Token = "0x4004AA7")]
	[FieldOffset(Offset = "0xA0")]
	public MessageLockedUnlockableDefinition LoadUnlockableLockedWarning;

	/// <summary>
	/// Declared as MessageWithDisclaimerDefinition, so this popup also has a localised Disclaimer
	/// text.
	/// </summary>
	[Token(Token = "0x4004AA8")]
	[FieldOffset(Offset = "0xA8")]
	public MessageWithDisclaimerDefinition ApplyConsumableRewardsDefinition;

	[Token(Token = "0x4004AA9")]
	[FieldOffset(Offset = "0xB0")]
	public MessagePopup2ButtonDefinition CancelEventEditsDefinition;

	[Token(Token = "0x4004AAA")]
	[FieldOffset(Offset = "0xB8")]
	public MessagePopup2ButtonDefinition DeleteEventDefinition;

	[Token(Token = "0x4004AAB")]
	[FieldOffset(Offset = "0xC0")]
	public MessagePopup2ButtonDefinition RejectCourseManagementChangesDefinition;

	[Token(Token = "0x4004AAC")]
	[FieldOffset(Offset = "0xC8")]
	public MessagePopup2ButtonDefinition CloseCourseManagementWithChangesDefinition;

	/// <summary>
	/// The three quit prompts (map, desktop, menu) share the two-button type and are set up
	/// separately.
	/// </summary>
	[Token(Token = "0x4004AAD")]
	[FieldOffset(Offset = "0xD0")]
	public MessagePopup2ButtonDefinition QuitToMapSaveDefinition;

	[Token(Token = "0x4004AAE")]
	[FieldOffset(Offset = "0xD8")]
	public MessagePopup2ButtonDefinition QuitToDesktopSaveDefinition;

	[Token(Token = "0x4004AAF")]
	[FieldOffset(Offset = "0xE0")]
	public MessagePopup2ButtonDefinition QuitToMenuSaveDefinition;

	/// <summary>
	/// Save errors have their own definition type rather than a generic popup.
	/// </summary>
	[Token(Token = "0x4004AB0")]
	[FieldOffset(Offset = "0xE8")]
	public MessageSaveErrorDefinition SaveErrorNotificationDefinition;

	[Token(Token = "0x4004AB1")]
	[FieldOffset(Offset = "0xF0")]
	public MessagePopup2ButtonDefinition AcademicWarningDefinition;

	[Token(Token = "0x4004AB2")]
	[FieldOffset(Offset = "0xF8")]
	public MessagePopup2ButtonDefinition BankruptcyWarningDefinition;

	[Token(Token = "0x4004AB3")]
	[FieldOffset(Offset = "0x100")]
	public MessagePopup2ButtonDefinition OldSaveWarningDefinition;

	/// <summary>
	/// FormerlySerializedAs lets Unity load a value stored under another field name into this
	/// field, so an existing asset keeps its reference; the _XBX and _SWITCH variants below lack
	/// it.
	/// </summary>
	[Token(Token = "0x4004AB4")]
	[FieldOffset(Offset = "0x108")]
	[Attribute(Name = "FormerlySerializedAsAttribute", RVA = "0x109C10", Offset = "0x109210")]
	public MessageMissingDLCDefinition MissingDLCDefinition_Default;

	[Token(Token = "0x4004AB5")]
	[FieldOffset(Offset = "0x110")]
	public MessageMissingDLCDefinition MissingDLCDefinition_XBX;

	[Token(Token = "0x4004AB6")]
	[FieldOffset(Offset = "0x118")]
	public MessageMissingDLCDefinition MissingDLCDefinition_SWITCH;

	/// <summary>
	/// Package-installed notices follow the same three-variant layout as the missing-DLC
	/// definitions.
	/// </summary>
	[Token(Token = "0x4004AB7")]
	[FieldOffset(Offset = "0x120")]
	[Attribute(Name = "FormerlySerializedAsAttribute", RVA = "0x109C80", Offset = "0x109280")]
	public MessagePopupDefinition PackagedInstalledDefinition_Default;

	[Token(Token = "0x4004AB8")]
	[FieldOffset(Offset = "0x128")]
	public MessagePopupDefinition PackagedInstalledDefinition_XBX;

	[Token(Token = "0x4004AB9")]
	[FieldOffset(Offset = "0x130")]
	public MessagePopupDefinition PackagedInstalledDefinition_SWITCH;

	/// <summary>
	/// The DLC checks for careers, levels, room templates and sandboxes each have their own
	/// three-variant group.
	/// </summary>
	[Token(Token = "0x4004ABA")]
	[FieldOffset(Offset = "0x138")]
	[Attribute(Name = "FormerlySerializedAsAttribute", RVA = "0x109CF0", Offset = "0x1092F0")]
	public MessageMissingDLCDefinition LoadCareerDLCMissingWarning_Default;

	[Token(Token = "0x4004ABB")]
	[FieldOffset(Offset = "0x140")]
	public MessageMissingDLCDefinition LoadCareerDLCMissingWarning_XBX;

	[Token(Token = "0x4004ABC")]
	[FieldOffset(Offset = "0x148")]
	public MessageMissingDLCDefinition LoadCareerDLCMissingWarning_SWITCH;

	[Token(Token = "0x4004ABD")]
	[FieldOffset(Offset = "0x150")]
	[Attribute(Name = "FormerlySerializedAsAttribute", RVA = "0x109D60", Offset = "0x109360")]
	public MessageMissingDLCDefinition LoadLevelDLCMissingWarning_Default;

	[Token(Token = "0x4004ABE")]
	[FieldOffset(Offset = "0x158")]
	public MessageMissingDLCDefinition LoadLevelDLCMissingWarning_XBX;

	[Token(Token = "0x4004ABF")]
	[FieldOffset(Offset = "0x160")]
	public MessageMissingDLCDefinition LoadLevelDLCMissingWarning_SWITCH;

	/// <summary>
	/// A level has both a missing-DLC warning and a separate missing-DLC error, each in three
	/// variants.
	/// </summary>
	[Token(Token = "0x4004AC0")]
	[FieldOffset(Offset = "0x168")]
	public MessageMissingDLCDefinition LoadLevelDLCMissingError_Default;

	[Token(Token = "0x4004AC1")]
	[FieldOffset(Offset = "0x170")]
	public MessageMissingDLCDefinition LoadLevelDLCMissingError_XBX;

	[Token(Token = "0x4004AC2")]
	[FieldOffset(Offset = "0x178")]
	public MessageMissingDLCDefinition LoadLevelDLCMissingError_SWITCH;

	[Token(Token = "0x4004AC3")]
	[FieldOffset(Offset = "0x180")]
	[Attribute(Name = "FormerlySerializedAsAttribute", RVA = "0x109DD0", Offset = "0x1093D0")]
	public MessageMissingDLCDefinition LoadRoomTemplateDLCMissingWarning_Default;

	[Token(Token = "0x4004AC4")]
	[FieldOffset(Offset = "0x188")]
	public MessageMissingDLCDefinition LoadRoomTemplateDLCMissingWarning_XBX;

	[Token(Token = "0x4004AC5")]
	[FieldOffset(Offset = "0x190")]
	public MessageMissingDLCDefinition LoadRoomTemplateDLCMissingWarning_SWITCH;

	[FieldOffset(Offset = "0x198")]
	[Attribute(Name = "FormerlySerializedAsAttribute", RVA = "0x109E40", Offset = "0x109440")]
	[Token(Token = "0x4004AC6")]
	public MessageMissingDLCDefinition LoadSandboxDLCMissingWarning_Default;

	[Token(Token = "0x4004AC7")]
	[FieldOffset(Offset = "0x1A0")]
	public MessageMissingDLCDefinition LoadSandboxDLCMissingWarning_XBX;

	[Token(Token = "0x4004AC8")]
	[FieldOffset(Offset = "0x1A8")]
	public MessageMissingDLCDefinition LoadSandboxDLCMissingWarning_SWITCH;

	/// <summary>
	/// The two remix challenge popups, intro and complete, are plain popup definitions.
	/// </summary>
	[Token(Token = "0x4004AC9")]
	[FieldOffset(Offset = "0x1B0")]
	public MessagePopupDefinition RemixChallengeIntroDefinition;

	[Token(Token = "0x4004ACA")]
	[FieldOffset(Offset = "0x1B8")]
	public MessagePopupDefinition RemixChallengeCompleteDefinition;

	/// <summary>
	/// Getter-only property named after the MissingDLCDefinition_ fields; having no setter, the
	/// variants can be changed only through those fields.
	/// </summary>
	[Token(Token = "0x17000B6F")]
	public MessageMissingDLCDefinition MissingDLCDefinition
	{
		[Token(Token = "0x600504D")]
		[Address(RVA = "0x7B6E70", Offset = "0x7B5870", VA = "0x1807B6E70")]
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Getter-only counterpart to the PackagedInstalledDefinition_ fields.
	/// </summary>
	[Token(Token = "0x17000B70")]
	public MessagePopupDefinition PackagedInstalledDefinition
	{
		[Token(Token = "0x600504E")]
		[Address(RVA = "0x7A2F80", Offset = "0x7A1980", VA = "0x1807A2F80")]
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Getter-only counterpart to the LoadCareerDLCMissingWarning_ fields.
	/// </summary>
	[Token(Token = "0x17000B71")]
	public MessageMissingDLCDefinition LoadCareerDLCMissingWarning
	{
		[Token(Token = "0x600504F")]
		[Address(RVA = "0x7A30D0", Offset = "0x7A1AD0", VA = "0x1807A30D0")]
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Getter-only counterpart to the LoadLevelDLCMissingWarning_ fields.
	/// </summary>
	[Token(Token = "0x17000B72")]
	public MessageMissingDLCDefinition LoadLevelDLCMissingWarning
	{
		[Token(Token = "0x6005050")]
		[Address(RVA = "0x91E160", Offset = "0x91CB60", VA = "0x18091E160")]
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Getter-only counterpart to the LoadLevelDLCMissingError_ fields, kept apart from the warning
	/// group.
	/// </summary>
	[Token(Token = "0x17000B73")]
	public MessageMissingDLCDefinition LoadLevelDLCMissingError
	{
		[Token(Token = "0x6005051")]
		[Address(RVA = "0x7A34B0", Offset = "0x7A1EB0", VA = "0x1807A34B0")]
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Getter-only counterpart to the LoadRoomTemplateDLCMissingWarning_ fields.
	/// </summary>
	[Token(Token = "0x17000B74")]
	public MessageMissingDLCDefinition LoadRoomTemplateDLCMissingWarning
	{
		[Token(Token = "0x6005052")]
		[Address(RVA = "0x7933C0", Offset = "0x791DC0", VA = "0x1807933C0")]
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Getter-only counterpart to the LoadSandboxDLCMissingWarning_ fields.
	/// </summary>
	[Token(Token = "0x17000B75")]
	public MessageMissingDLCDefinition LoadSandboxDLCMissingWarning
	{
		[Token(Token = "0x6005053")]
		[Address(RVA = "0xA57220", Offset = "0xA55C20", VA = "0x180A57220")]
		get
		{
			return null;
		}
	}
}
