using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Time constants of the simulation: the length of a day and the fixed step rate.
    /// </summary>
    public static class Time2
    {
        public const float SECONDS_PER_DAY = 86400f;

        /// <summary> Fixed simulation steps per second. </summary>
        public static float FixedTimestepInv => 1f / Time.fixedDeltaTime;
    }
}
