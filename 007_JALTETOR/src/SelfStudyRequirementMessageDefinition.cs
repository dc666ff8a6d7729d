/*
 * Inbox message definition that stores an item request status and builds a
 * SelfStudyRequirementMessage.
 */
using System;

namespace JALTETOR;

public class SelfStudyRequirementMessageDefinition : MessageInboxDefinition
{
	public EItemRequestStatus ItemRequestStatus;

	/// <summary>
	/// The response callback is optional and defaults to null.
	/// </summary>
	public SelfStudyRequirementMessage CreateMessage(Func<int, bool> response = null)
	{
		return null;
	}
}
