/*
 * Advisor notice for a completed career challenge that keeps the definition passed to its
 * constructor.
 */
namespace JALTETOR;

public class MessageCareerChallengeComplete : MessageAdvisorUnlock
{
	public MessageCareerChallengeCompleteDefinition ChallengeDefinition;

	public MessageCareerChallengeComplete(MessageCareerChallengeCompleteDefinition definition)
	{
		ChallengeDefinition = definition;
	}
}
