/*
 * Carries the completed career challenge and creates its advisor notice through the factory,
 * setting DisplayTime to 8.
 */
using System;

namespace JALTETOR;

public class MessageCareerChallengeCompleteDefinition : IMessageAdvisorDefinition
{
	public CareerChallengeInstance CareerChallenge;

	public MessageAdvisor CreateMessage(Func<int, bool> response)
	{
		MessageAdvisor messageAdvisor = Message.Factory<MessageCareerChallengeComplete>(this);
		messageAdvisor.DisplayTime = 8f;
		return messageAdvisor;
	}
}
