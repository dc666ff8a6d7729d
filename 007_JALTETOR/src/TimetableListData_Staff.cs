/*
 * Scroll-view row data for a staff member, which adds a StaffInstance and an array of
 * QualificationDefinition entries.
 */
namespace JALTETOR;

public class TimetableListData_Staff : TimetableListData
{
	public StaffInstance Staff;

	public QualificationDefinition[] Qualifications;

	public override object Data { get; }
}
