/*
 * Shared static counter NextID, starts at zero, writable from anywhere.
 */
namespace JALTETOR
{
	public static class CourseInstanceNextID
	{
		public static int NextID;
	}
}
