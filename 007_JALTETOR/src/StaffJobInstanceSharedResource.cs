namespace JALTETOR
{
	/// <summary>
	/// A job at a resource shared between rooms; the previous-job bonus does not compare rooms for it.
	/// </summary>
	public class StaffJobInstanceSharedResource : StaffJobInstance
	{
	}
}
