namespace JALTETOR;

/// <summary>
/// The console's windows.
/// </summary>
public enum EConsoleWindowName
{
	Phone
}
