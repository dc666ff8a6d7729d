namespace BELLENO.Core
{
    /// <summary>
    /// Switches the simulation's time runs under: sped up by a multiple, or at a fixed step.
    /// </summary>
    public static class Api
    {
        public static class Time
        {
            public static bool MultiplyTime;
            public static float Multiple = 1f;
            public static bool FixedTime;
            public static float FixedTimeStep = 0.02f;
        }
    }
}
