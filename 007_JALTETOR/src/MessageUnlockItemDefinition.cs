/*
 * IMessageAdvisorDefinition that stores an IRewardUnlockItem Reward, with a CreateMessage that
 * takes a Func<int, bool> response and returns a MessageAdvisor.
 */
using System;
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x200118A")]
public class MessageUnlockItemDefinition : IMessageAdvisorDefinition
{
	[Token(Token = "0x4004ADD")]
	[FieldOffset(Offset = "0x10")]
	public IRewardUnlockItem Reward;

	[Token(Token = "0x600505F")]
	[Address(RVA = "0x114CCE0", Offset = "0x114B6E0", VA = "0x18114CCE0", Slot = "4")]
	public MessageAdvisor CreateMessage(Func<int, bool> response)
	{
		return null;
	}
}
