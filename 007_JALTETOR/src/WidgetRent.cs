namespace JALTETOR
{
    public class WidgetRent : Widget
    {
        public RoomInstance Room { get; private set; }

        public void Setup(RoomInstance room) => Room = room;

        public override void Destroy()
        {
            Room = null;
        }
    }
}
