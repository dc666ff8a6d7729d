using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary>
	/// Status icon emitter of a member of staff in training: names the training and the academy
	/// that runs it, which the icon looks up in the campus state.
	/// </summary>
	public class EmitTraining : IStatusIconEmitter
	{
		public int TrainingId;
		public int TrainingAcademyId;

		public float3 Position;
		public bool Visible = true;
		public string IconName;

		public float3 GetStatusIconPosition() => Position;

		public bool IsStatusIconEmitterVisible() => Visible;

		public string GetStatusIconName() => IconName;
	}
}
