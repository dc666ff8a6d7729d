/*
 * Inbox message linked to a Challenge field; as written, Title is null, MessageType is default and
 * RelatesTo returns false.
 */
using Unity.Entities;

namespace JALTETOR;

public class ChallengeMessage : MessageInbox
{
	public Challenge Challenge;

	public override string Title
	{
		get
		{
			return null;
		}
	}

	public override EInboxMessageType MessageType
	{
		get
		{
			return default(EInboxMessageType);
		}
	}

	public override bool RelatesTo(Entity entity)
	{
		return default(bool);
	}
}
