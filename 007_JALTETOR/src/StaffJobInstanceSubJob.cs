namespace JALTETOR
{
	/// <summary>
	/// A job that is part of a larger parent job; with no staff of its own, the parent's staff
	/// counts as assigned.
	/// </summary>
	public class StaffJobInstanceSubJob : StaffJobInstance
	{
		public StaffJobInstance ParentJob;
	}
}
