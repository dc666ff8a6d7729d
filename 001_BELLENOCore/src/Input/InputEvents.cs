namespace BELLENO.Core.Input;

/// <summary>
/// Ids of the input events the game asks the input manager about.
/// </summary>
public static class InputEvents
{
	public const int CURSOR_MAIN1_ID = 0;
}
