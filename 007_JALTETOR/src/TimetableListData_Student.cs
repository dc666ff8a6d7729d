/*
 * Scroll-view row data for a student, which adds a StudentInstance to the shared timetable row
 * fields.
 */
namespace JALTETOR;

public class TimetableListData_Student : TimetableListData
{
	public StudentInstance Student;

	public override object Data { get; }
}
