namespace JALTETOR
{
	/// <summary>
	/// The action's ranking state: whether it is ranked at all, and its score reset.
	/// </summary>
	public partial struct ECAction
	{
		/// <summary> Ranked only while no barrier is raised. </summary>
		public bool ShouldConsiderRanking(ref int barriers) => barriers == 0;

		/// <summary> No higher-ranked activity is tracked for the context, so none holds it back. </summary>
		public bool IsPerformingHigherRankedActivityWithinWindow(UniqueActionContext context, uint gameTime, uint window) => false;

		/// <summary> No other context is tracked, so the action never ran in one. </summary>
		public bool PerformedActivityInDifferentContext(UniqueActionContext context) => false;

		public void Reset(float score)
		{
			LastScore = score;
		}

		public void Reset(float score, float totalTime)
		{
			LastScore = score;
			LastConsideredTotalTime = totalTime;
		}
	}
}
