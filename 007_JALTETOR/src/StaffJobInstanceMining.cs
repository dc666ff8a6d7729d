namespace JALTETOR
{
	/// <summary>
	/// A mining job; Work is the amount still to be mined.
	/// </summary>
	public class StaffJobInstanceMining : StaffJobInstance
	{
		public float Work;

		public static float GetWork(StaffJobInstanceMining job)
		{
			return job.Work;
		}
	}
}
