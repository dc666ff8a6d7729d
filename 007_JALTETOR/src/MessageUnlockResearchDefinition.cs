/*
 * IMessageAdvisorDefinition that stores a research ID as an int, with a CreateMessage that takes a
 * Func<int, bool> response and returns a MessageAdvisor.
 */
using System;
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x200118C")]
public class MessageUnlockResearchDefinition : IMessageAdvisorDefinition
{
	[FieldOffset(Offset = "0x10")]
	[Token(Token = "0x4004ADF")]
	public int ResearchID;

	[Token(Token = "0x6005062")]
	[Address(RVA = "0x114CDE0", Offset = "0x114B7E0", VA = "0x18114CDE0", Slot = "4")]
	public MessageAdvisor CreateMessage(Func<int, bool> response)
	{
		return null;
	}
}
