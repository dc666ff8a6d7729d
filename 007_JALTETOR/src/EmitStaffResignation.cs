using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary>
	/// Status icon emitter of a staff member about to resign; resignTimer counts the seconds left,
	/// shown by the icon in minutes.
	/// </summary>
	public class EmitStaffResignation : IStatusIconEmitter
	{
		public float resignTimer;

		public float3 Position;
		public bool Visible = true;
		public string IconName;

		public float3 GetStatusIconPosition() => Position;

		public bool IsStatusIconEmitterVisible() => Visible;

		public string GetStatusIconName() => IconName;
	}
}
