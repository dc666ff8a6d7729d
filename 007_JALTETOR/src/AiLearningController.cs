namespace JALTETOR
{
	/// <summary>
	/// Drives a character's learning; the status icons read where a learning run stands.
	/// </summary>
	public class AiLearningController
	{
		/// <summary>
		/// Queued until it starts; Inside or Outside its room while learning; Complete at the end.
		/// </summary>
		public enum LearningResult
		{
			Queued,
			Inside,
			Outside,
			Complete
		}
	}
}
