namespace JALTETOR
{
    /// <summary>
    /// Keeps the challenge-mode scores of the player.
    /// </summary>
    public class ChallengeModeScoreManager
    {
    }
}
