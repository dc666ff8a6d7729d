namespace JALTETOR
{
	/// <summary>
	/// A training session under way, and the result it is to give.
	/// </summary>
	public class TrainingSessionInstance
	{
		public ResultRef _trainingResult = new ResultRef();

		/// <summary> The session's result, once it is known. </summary>
		public class ResultRef
		{
			public TrainingResultInstance Result;

			public bool TryGetResult(out TrainingResultInstance result)
			{
				result = Result;
				return result != null;
			}
		}
	}
}
