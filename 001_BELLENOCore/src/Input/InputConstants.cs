namespace BELLENO.Core.Input;

/// <summary>
/// Names of the inputs the game reads through the input manager.
/// </summary>
public static class InputConstants
{
	public enum MenuAction
	{
		Move
	}
}
