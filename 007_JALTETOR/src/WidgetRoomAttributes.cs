namespace JALTETOR
{
	public class WidgetRoomAttributes : Widget
	{
		/// <summary> The inspector context the attributes are read through. </summary>
		public InspectorContext Context { get; private set; }

		/// <summary> The room type whose attributes are shown. </summary>
		public RoomType RoomType { get; private set; }

		public void Initialise(InspectorContext context, RoomType roomType)
		{
			Context = context;
			RoomType = roomType;
		}

		public override void Destroy()
		{
		}
	}
}
