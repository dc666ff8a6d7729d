using UnityEngine;

namespace BELLENO.Core
{
    /// <summary>
    /// The settings asset of the achievements, held by the app's config.
    /// </summary>
    public class AchievementDataConfig : ScriptableObject
    {
        /// <summary>
        /// The game's achievements, set up on the platform at start.
        /// </summary>
        public AchievementData[] Achievements = new AchievementData[0];
    }
}
