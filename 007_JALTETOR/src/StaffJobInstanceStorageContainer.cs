namespace JALTETOR
{
	/// <summary>
	/// A job at a storage container; the previous-job bonus does not compare rooms for it.
	/// </summary>
	public class StaffJobInstanceStorageContainer : StaffJobInstance
	{
	}
}
