/*
 * Inbox message about a self-study requirement that groups the student entities it concerns. It
 * can also record an item request status.
 */
using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR;

public class SelfStudyRequirementMessage : MessageInbox
{
	public override string Title { get; }

	public override EInboxMessageType MessageType
	{
		get
		{
			EInboxMessageType messageType = default(EInboxMessageType);
			return messageType;
		}
	}

	public override bool RelatesTo(Entity entity)
	{
		return default(bool);
	}

	public void SetItemRequestStatus(EItemRequestStatus itemRequestStatus)
	{
	}

	/// <summary>
	/// A HashSet, so each student entity is held at most once.
	/// </summary>
	public HashSet<Entity> Students;
}
