namespace JALTETOR;

/// <summary>
/// Starts the actions the action systems have built for characters.
/// </summary>
public static class CharacterActionStarter
{
	/// <summary>
	/// Starts the action as the character's primary (foreground) action.
	/// </summary>
	public static void StartPrimaryAction(GraphDatabase graphs, CharacterExtraTuitionStartAction action)
	{
	}
}
