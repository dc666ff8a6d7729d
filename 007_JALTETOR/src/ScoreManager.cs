using System;

namespace JALTETOR
{
    /// <summary>
    /// The level's score; ScoreChanged is raised when asked to notify.
    /// </summary>
    public static class ScoreManager
    {
        public static int Score { get; set; }

        public static event Action<int> ScoreChanged;

        public static void NotifyScoreChanged()
        {
            ScoreChanged?.Invoke(Score);
        }
    }
}
