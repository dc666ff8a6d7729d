/*
 * Holds a new-student count, a year total and two integer arrays.
 */
namespace JALTETOR;

public class CourseStudentsBreakdown
{
	public int New;

	public int TotalYears;

	public int[] Current;

	public int[] Returning;

	public int TotalReturning => 0;

	public void Reset()
	{
	}
}
