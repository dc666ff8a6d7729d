namespace JALTETOR;

/// <summary>
/// The campus-wide figures the overview menus show; each key names one value in the data store.
/// </summary>
public class SchoolKPIs
{
	public enum Keys
	{
		STUDENTSWITHNEWINTERESTS
	}
}
