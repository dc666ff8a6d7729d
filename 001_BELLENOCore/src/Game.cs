using UnityEngine;

namespace BELLENO.Core
{
    /// <summary>
    /// The game's balance settings, as the simulation reads them.
    /// </summary>
    public static class Game
    {
        public class AbilityBalance
        {
            /// <summary>
            /// Weight of a spawn area by its distance, and by the time since a human was seen there;
            /// flat (every area alike) until set.
            /// </summary>
            public Keyframe[] npcSpawnWeightDistanceCurve = { new Keyframe(0f, 1f), new Keyframe(1f, 1f) };
            public Keyframe[] npcSpawnWeightTimeCurve = { new Keyframe(0f, 1f), new Keyframe(1f, 1f) };
        }

        public class Settings
        {
            public AbilityBalance abilityBalance = new AbilityBalance();
        }

        /// <summary>
        /// The settings in use.
        /// </summary>
        public static Settings sm = new Settings();
    }
}
