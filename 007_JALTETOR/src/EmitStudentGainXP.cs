using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary>
	/// Status icon emitter of a student gaining experience; the icon shows the text up to its
	/// first placeholder.
	/// </summary>
	public class EmitStudentGainXP : IStatusIconEmitter
	{
		public string Text;

		public string GetText() => Text ?? string.Empty;

		public float3 Position;
		public bool Visible = true;
		public string IconName;

		public float3 GetStatusIconPosition() => Position;

		public bool IsStatusIconEmitterVisible() => Visible;

		public string GetStatusIconName() => IconName;
	}
}
