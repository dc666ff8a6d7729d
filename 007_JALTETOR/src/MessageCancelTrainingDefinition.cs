/*
 * Builds a cancel-training message by passing the given staff member to the factory as its only
 * argument.
 */
using System;

namespace JALTETOR;

[Serializable]
public class MessageCancelTrainingDefinition : MessagePopupDefinition
{
	public Message CreateMessage(StaffInstance staff, Func<int, bool> response = null)
	{
		return Message.Factory<MessageCancelTraining>(staff);
	}
}
