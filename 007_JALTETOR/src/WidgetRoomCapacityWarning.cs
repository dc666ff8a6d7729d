namespace JALTETOR
{
    public class WidgetRoomCapacityWarning : Widget
    {
        public RoomInstance Room { get; private set; }

        public void SetupRoom(RoomInstance room) => Room = room;

        public override void Destroy()
        {
            Room = null;
        }
    }
}
