/*
 * Inbox definition for archived messages; CreateMessage builds a MessageArchivedMessage with this
 * as its definition.
 */
using System;

namespace JALTETOR;

[Serializable]
public class MessageArchivedDefinition : MessageInboxDefinition
{
	public MessageArchivedMessage CreateMessage()
	{
		MessageArchivedMessage messageArchivedMessage = Message.Factory<MessageArchivedMessage>(this);
		return messageArchivedMessage;
	}
}
