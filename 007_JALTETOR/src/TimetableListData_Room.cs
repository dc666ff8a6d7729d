/*
 * Scroll-view row data for a room, which adds a RoomInstance to the shared timetable row fields.
 */
namespace JALTETOR;

public class TimetableListData_Room : TimetableListData
{
	public RoomInstance Room;

	public override object Data { get; }
}
