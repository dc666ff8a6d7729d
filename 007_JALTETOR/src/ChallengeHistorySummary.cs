namespace JALTETOR
{
    /// <summary>
    /// The outcome of one challenge event: whether it was completed and each round's result.
    /// </summary>
    public class ChallengeHistorySummary
    {
        public bool isChallengeCompleted;

        public RoundResult[] roundResults;

        public struct RoundResult
        {
            public bool isComplete;

            public int Score;

            public EChallengeEventMedalType earnedMedal;
        }
    }
}
