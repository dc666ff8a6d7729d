/*
 * Inbox message about one career goal: it keeps the CareerGoalInstance it refers to and overrides
 * the MessageInbox members for title, message type and choice handling.
 */
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x2001190")]
public class MessageCareerGoalCompletedMessage : MessageInbox
{
	/// <summary>
	/// Public field, so any code that holds the message can read or replace the goal it refers to.
	/// </summary>
	[FieldOffset(Offset = "0x40")]
	[Token(Token = "0x4004AE2")]
	public CareerGoalInstance Instance;

	[Token(Token = "0x17000B79")]
	public override string Title
	{
		[Token(Token = "0x6005069")]
		[Address(RVA = "0x12EA340", Offset = "0x12E8D40", VA = "0x1812EA340", Slot = "11")]
		get
		{
			return null;
		}
	}

	[Token(Token = "0x17000B7A")]
	public override EInboxMessageType MessageType
	{
		[Token(Token = "0x600506A")]
		[Address(RVA = "0x12EA3F0", Offset = "0x12E8DF0", VA = "0x1812EA3F0", Slot = "12")]
		get
		{
			EInboxMessageType result = default(EInboxMessageType);
			return result;
		}
	}

	/// <summary>
	/// The choice arrives as an int and the result is a bool, the same shape as the Func&lt;int,
	/// bool&gt; response callbacks taken by the definitions' CreateMessage methods.
	/// </summary>
	[Token(Token = "0x600506C")]
	[Address(RVA = "0x12E9A80", Offset = "0x12E8480", VA = "0x1812E9A80", Slot = "10")]
	public override bool OnChoice(int choice)
	{
		bool result = default(bool);
		return result;
	}
}
