/*
 * Serializable popup definition whose CreateMessage takes the RoomInstance to sell and a Func<int,
 * bool> response, which callers may leave out because it is marked Optional.
 */
using System;
using System.Runtime.InteropServices;
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x2001187")]
[Serializable]
public class MessageSellBuildingDefinition : MessagePopupDefinition
{
	[Token(Token = "0x600505A")]
	[Address(RVA = "0x1148FF0", Offset = "0x11479F0", VA = "0x181148FF0")]
	public Message CreateMessage(RoomInstance room, [Optional] Func<int, bool> response)
	{
		return null;
	}

	[Token(Token = "0x600505B")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
	public MessageSellBuildingDefinition()
	{
	}
}
