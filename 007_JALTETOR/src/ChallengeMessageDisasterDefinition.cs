/*
 * Disaster variant of the challenge message definition; its CreateMessage override returns null.
 */
using System;

namespace JALTETOR;

[Serializable]
public class ChallengeMessageDisasterDefinition : ChallengeMessageDefinition
{
	public override ChallengeMessage CreateMessage(Challenge challenge, Func<int, bool> response)
	{
		return null;
	}
}
