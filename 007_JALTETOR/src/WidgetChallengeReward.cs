namespace JALTETOR
{
	public class WidgetChallengeReward : Widget
	{
		public override void Destroy()
		{
		}

		public ObjectiveDefinition BackgroundObjective { get; private set; }
		public ObjectiveDefinition RewardsObjective { get; private set; }

		public void SetBackground(ObjectiveDefinition objective)
		{
			BackgroundObjective = objective;
		}

		public void SetRewards(ObjectiveDefinition objective)
		{
			RewardsObjective = objective;
		}
	}
}
