namespace JALTETOR
{
    /// <summary>
    /// Random picks for the motion trees, drawn from the engine's random generator.
    /// </summary>
    public static class Rand
    {
        /// <summary>
        /// A whole number from 0 up to, not including, max.
        /// </summary>
        public static int RandomInt(int max)
        {
            return UnityEngine.Random.Range(0, max);
        }

        /// <summary>
        /// A number from 0 to max.
        /// </summary>
        public static float RandomFloat(float max)
        {
            return UnityEngine.Random.Range(0f, max);
        }
    }
}
