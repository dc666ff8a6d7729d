namespace JALTETOR
{
	/// <summary>
	/// A repair job; BrokenComponents of Total components need work.
	/// </summary>
	public class StaffJobInstanceMaintenance : StaffJobInstance
	{
		public int BrokenComponents;

		public int Total;
	}
}
