namespace JALTETOR
{
	/// <summary>
	/// The idle job a service staff member performs while waiting for work.
	/// </summary>
	public class StaffJobInstanceServiceIdle : StaffJobInstance
	{
	}
}
