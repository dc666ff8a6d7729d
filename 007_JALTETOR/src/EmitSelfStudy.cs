using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Status icon emitter of a self-studying student: where the learning stands, the seconds spent
	/// on it, whether the student is lost, and how far it is towards completing or failing (0..1).
	/// </summary>
	public class EmitSelfStudy : IStatusIconEmitter
	{
		public AiLearningController.LearningResult learningState;
		public float learningTimer;
		public bool isLost;

		public float CompletionProgress;
		public float FailProgress;
		public Sprite Icon;

		public float3 Position;
		public bool Visible = true;
		public string IconName;

		public float GetCompletionProgress() => Mathf.Clamp01(CompletionProgress);

		public float GetFailProgress() => Mathf.Clamp01(FailProgress);

		public Sprite GetIcon() => Icon;

		public float3 GetStatusIconPosition() => Position;

		public bool IsStatusIconEmitterVisible() => Visible;

		public string GetStatusIconName() => IconName;
	}
}
