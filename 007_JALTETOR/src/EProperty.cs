namespace JALTETOR;

/// <summary>
/// The property a timetable is opened on.
/// </summary>
public enum EProperty
{
	None
}
