/*
 * Advisor message base whose protected constructor can still be reached through the factory's
 * non-public Activator call.
 */
namespace JALTETOR;

public class MessageAdvisorUnlock : MessageAdvisor
{
	protected MessageAdvisorUnlock()
	{
	}
}
