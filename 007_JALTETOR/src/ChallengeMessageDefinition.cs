/*
 * Serializable base definition whose CreateMessage takes a challenge and an int-to-bool response
 * callback and returns null.
 */
using System;

namespace JALTETOR;

[Serializable]
public class ChallengeMessageDefinition : MessageInboxDefinition
{
	public virtual ChallengeMessage CreateMessage(Challenge challenge, Func<int, bool> response)
	{
		return null;
	}
}
