/*
 * Popup message that keeps the RoomInstance being sold in a readonly field and exposes it only
 * through the getter-only Room property.
 */
using System.Runtime.CompilerServices;
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x2001188")]
public class MessageSellBuilding : MessagePopup
{
	[FieldOffset(Offset = "0x38")]
	[Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
	[Token(Token = "0x4004ACD")]
	private readonly RoomInstance _room;

	[Token(Token = "0x17000B78")]
	public RoomInstance Room
	{
		[Token(Token = "0x600505C")]
		[Address(RVA = "0x7DDE30", Offset = "0x7DC830", VA = "0x1807DDE30")]
		[CompilerGenerated]
		get
		{
			return null;
		}
	}
}
