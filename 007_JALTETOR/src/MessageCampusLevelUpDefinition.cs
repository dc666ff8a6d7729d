/*
 * Holds a campus level-up's level and points, and creates its advisor message through the factory
 * with this as the source, setting DisplayTime to 8.
 */
using System;

namespace JALTETOR;

public class MessageCampusLevelUpDefinition : IMessageAdvisorDefinition
{
	public readonly int Level;

	public readonly float OldPoints;

	public readonly float NewPoints;

	public MessageAdvisor CreateMessage(Func<int, bool> response)
	{
		MessageAdvisor messageAdvisor = Message.Factory<MessageCampusLevelUp>(this);
		messageAdvisor.DisplayTime = 8f;
		return messageAdvisor;
	}
}
