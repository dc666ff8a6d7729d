namespace JALTETOR
{
    /// <summary>
    /// The running score of a challenge, as a sub-goal of the challenge's objective.
    /// </summary>
    public abstract class ChallengeScoreInstance<TDef, TSave> : SubGoal<TDef, TSave>, IChallengeScoreInstance
        where TDef : ChallengeScoreDefinition
        where TSave : ISubGoalSaveData
    {
        protected abstract int Score { get; }

        public abstract EChallengeScoreType ScoreType { get; }

        public ChallengeScoreDefinition ChallengeScoreDefinition => Definition;

        public string Description => Definition?.ToString();

        public ChallengeModeScore Result => new ChallengeModeScore(Score);

        public override float CurrentProgress => 0f;

        public override bool ShowProgressBar => false;

        protected override string MessageImpl => Description;

        protected override string ProgressMessageImpl => Score.ToString();

        /// <summary>
        /// The UI that shows this score, while one does.
        /// </summary>
        public object UI { get; set; }

        /// <summary>
        /// Whether the score can still be earned in the territory: not without one.
        /// </summary>
        protected bool CanBeEarned(TerritoryManager.Territory territory) => territory != null;
    }
}
