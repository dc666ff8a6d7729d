namespace JALTETOR;

/// <summary>
/// Data record for one selectable room entry in a scroll view.
/// </summary>
public class SelectableRoomItemData : BELLENO.Core.UI.ScrollView.ScrollViewItem.IData {
	// Fields
	public int Index { get; set; }
	public RoomInstance Room;
	public CampusEventMenu_EventEditor Editor;
	public CampusEventMenu ParentHub;
}
