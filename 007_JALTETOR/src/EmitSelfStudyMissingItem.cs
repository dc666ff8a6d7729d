using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary>
	/// Status icon emitter of a self-studying student who lacks an item; losingItemTimer counts
	/// the seconds left, shown by the icon in minutes.
	/// </summary>
	public class EmitSelfStudyMissingItem : IStatusIconEmitter
	{
		public float losingItemTimer;

		public float3 Position;
		public bool Visible = true;
		public string IconName;

		public float3 GetStatusIconPosition() => Position;

		public bool IsStatusIconEmitterVisible() => Visible;

		public string GetStatusIconName() => IconName;
	}
}
