namespace BELLENO.Core
{
    /// <summary>
    /// Reports the app's errors; ticked once a frame by the app with the frame's time.
    /// </summary>
    public class ErrorReporter
    {
        /// <summary>
        /// Seconds the reporter has been ticked for.
        /// </summary>
        public static float RunningTime { get; private set; }

        public static void UpdateErrorReporter(float deltaTime)
        {
            RunningTime += deltaTime;
        }
    }
}
