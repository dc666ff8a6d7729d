/*
 * Holds one room row's state for a scroll list, recording whether it matches the currently chosen
 * room.
 */
namespace JALTETOR;

public class SelectableRoomItemData : BELLENO.Core.UI.ScrollView.ScrollViewItem.IData {
	// Fields
	public int Index { get; set; }
	public RoomInstance Room;
	public CampusEventMenu_EventEditor Editor;
	public CampusEventMenu ParentHub;
	public bool Selected;
	public bool Repeat;

	public SelectableRoomItemData(CampusEventRoom room, RoomInstance selectedRoom, bool repeat, CampusEventMenu_EventEditor editor) {
		Room = room.Room;
		// The null check means a room without an instance is never marked selected, even when
		// selectedRoom is also null.
		Selected = room.Room != null && room.Room == selectedRoom;
		Repeat = repeat;
		Editor = editor;
	}
}
