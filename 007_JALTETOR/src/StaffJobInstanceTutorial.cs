namespace JALTETOR
{
	/// <summary>
	/// A job staged by the tutorial; it takes no apprentice-grade scoring penalty.
	/// </summary>
	public class StaffJobInstanceTutorial : StaffJobInstance
	{
	}
}
