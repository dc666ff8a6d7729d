namespace JALTETOR
{
    public class WidgetResearch : Widget
    {
        public RoomInstance Room { get; private set; }

        public void Initialise(RoomInstance room) => Room = room;

        public override void Destroy()
        {
            Room = null;
        }
    }
}
