/*
 * Names a research by ID and creates its completion advisor notice through the factory, setting
 * DisplayTime to 8.
 */
using System;

namespace JALTETOR;

public class MessageCompleteResearchDefinition : IMessageAdvisorDefinition
{
	public int ResearchID;

	public MessageAdvisor CreateMessage(Func<int, bool> response)
	{
		MessageAdvisor messageAdvisor = Message.Factory<MessageCompleteResearch>(this);
		messageAdvisor.DisplayTime = 8f;
		return messageAdvisor;
	}
}
