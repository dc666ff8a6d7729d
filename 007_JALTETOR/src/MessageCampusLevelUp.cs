/*
 * Level-up advisor notice that keeps the level-up definition given to its constructor.
 */
namespace JALTETOR;

public class MessageCampusLevelUp : MessageAdvisorUnlock
{
	public MessageCampusLevelUpDefinition LevelUpDefinition;

	public MessageCampusLevelUp(MessageCampusLevelUpDefinition definition)
	{
		LevelUpDefinition = definition;
	}
}
