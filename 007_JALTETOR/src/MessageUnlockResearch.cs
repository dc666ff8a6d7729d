/*
 * Advisor unlock message for research that stores an int ResearchID and is built from a
 * MessageUnlockResearchDefinition.
 */
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x200118D")]
public class MessageUnlockResearch : MessageAdvisorUnlock
{
	[FieldOffset(Offset = "0x30")]
	[Token(Token = "0x4004AE0")]
	public int ResearchID;

	[Token(Token = "0x6005064")]
	[Address(RVA = "0x114CDA0", Offset = "0x114B7A0", VA = "0x18114CDA0")]
	public MessageUnlockResearch(MessageUnlockResearchDefinition definition)
	{
	}
}
