namespace JALTETOR;

/// <summary>
/// What a dialog shows: its prompt text, and the action its button runs (none when null).
/// </summary>
public class DialogConfig
{
	public string Prompt;
	public UIDialogBoundActionMenu.ButtonAction ButtonAction;
}
