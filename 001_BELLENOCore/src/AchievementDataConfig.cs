using UnityEngine;

namespace BELLENO.Core
{
    /// <summary>
    /// The settings asset of the achievements, held by the app's config.
    /// </summary>
    public class AchievementDataConfig : ScriptableObject
    {
    }
}
