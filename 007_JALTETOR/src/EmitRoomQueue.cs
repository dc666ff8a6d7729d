using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary>
	/// Status icon emitter of a character waiting in a room's queue; Tag holds the queue position
	/// text that the icon shows.
	/// </summary>
	public class EmitRoomQueue : IStatusIconEmitter
	{
		public QueueTag Tag;

		public class QueueTag
		{
			public string text;
		}

		public float3 Position;
		public bool Visible = true;
		public string IconName;

		public float3 GetStatusIconPosition() => Position;

		public bool IsStatusIconEmitterVisible() => Visible;

		public string GetStatusIconName() => IconName;
	}
}
