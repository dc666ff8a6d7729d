using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The list of the campus challenges with each one's progress.
    /// </summary>
    public class ChallengesCampusChallengesListUI : MonoBehaviour
    {
        /// <summary>
        /// Shows the score's new progress in its entry.
        /// </summary>
        public void RefreshEntryProgress(IChallengeScoreInstance score)
        {
        }
    }
}
