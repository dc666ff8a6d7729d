/*
 * Serializable popup definition that adds a localised Disclaimer to the base popup fields; its
 * CreateMessage returns a MessagePopup and takes an optional response callback.
 */
using System;
using Il2CppDummyDll;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Token(Token = "0x200118E")]
[Serializable]
public class MessageWithDisclaimerDefinition : MessagePopupDefinition
{
	/// <summary>
	/// MessageQueuePopupConfig holds one of these as ApplyConsumableRewardsDefinition, and this
	/// field is where that popup's extra text comes from.
	/// </summary>
	[FieldOffset(Offset = "0x70")]
	[Token(Token = "0x4004AE1")]
	public LocalisedString Disclaimer;

	[Token(Token = "0x6005065")]
	[Address(RVA = "0x114CE50", Offset = "0x114B850", VA = "0x18114CE50")]
	public MessagePopup CreateMessage([System.Runtime.InteropServices.Optional] Func<int, bool> response)
	{
		return null;
	}

	[Token(Token = "0x6005066")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
	public MessageWithDisclaimerDefinition()
	{
	}
}
