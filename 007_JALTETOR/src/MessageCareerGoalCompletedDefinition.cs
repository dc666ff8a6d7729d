/*
 * Serializable popup definition for completed career goals, whose CreateMessage takes a
 * CareerGoalInstance and is typed to return a MessageCareerGoalCompletedMessage.
 */
using System;
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x200118F")]
[Serializable]
public class MessageCareerGoalCompletedDefinition : MessageInboxDefinition
{
	[Token(Token = "0x6005067")]
	[Address(RVA = "0x12EA280", Offset = "0x12E8C80", VA = "0x1812EA280")]
	public MessageCareerGoalCompletedMessage CreateMessage(CareerGoalInstance instance)
	{
		return null;
	}

	[Token(Token = "0x6005068")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
	public MessageCareerGoalCompletedDefinition()
	{
	}
}
