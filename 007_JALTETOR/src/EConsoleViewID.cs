namespace JALTETOR;

/// <summary>
/// The views of the console's windows.
/// </summary>
public enum EConsoleViewID
{
	Inbox
}
