namespace JALTETOR
{
    /// <summary>
    /// Keeps the challenge-mode scores of the player.
    /// </summary>
    public class ChallengeModeScoreManager
    {

        public System.Action<int, ChallengeModeScore> EvtNewHighScore;
    }
}
