namespace JALTETOR;

/// <summary>
/// The debug inputs that code can watch through DebugInputPerformer.
/// </summary>
public enum DebugInput
{
	ShowPauseMenu,
	ShowPauseMenuButton
}
