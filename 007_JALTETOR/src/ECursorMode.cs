namespace JALTETOR;

/// <summary>
/// The cursor mode a cursor mode change reports.
/// </summary>
public enum ECursorMode
{
	None,
	Osd
}
