/*
 * Advisor unlock message holding an IRewardUnlockItem reward and built from a
 * MessageUnlockItemDefinition passed to its constructor.
 */
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x200118B")]
public class MessageUnlockItem : MessageAdvisorUnlock
{
	[FieldOffset(Offset = "0x30")]
	[Token(Token = "0x4004ADE")]
	public IRewardUnlockItem Reward;

	[Token(Token = "0x6005061")]
	[Address(RVA = "0x114CC50", Offset = "0x114B650", VA = "0x18114CC50")]
	public MessageUnlockItem(MessageUnlockItemDefinition definition)
	{
	}
}
