using System.Diagnostics;

namespace JALTETOR
{
    /// <summary>
    /// Times how long a level runs, against optional thresholds in seconds; the stopwatch stops while the game is paused.
    /// </summary>
    public class PerformanceBenchmark
    {
        public static string ActiveName { get; private set; }

        public static float[] Thresholds { get; private set; }

        private static readonly Stopwatch _stopwatch = new Stopwatch();

        public static double ElapsedSeconds => _stopwatch.Elapsed.TotalSeconds;

        public static void Activate(string name, float[] thresholdsInSeconds)
        {
            ActiveName = name;
            Thresholds = thresholdsInSeconds;
            _stopwatch.Restart();
        }

        public void ToggleStopWatch(bool running)
        {
            if (running)
                _stopwatch.Start();
            else
                _stopwatch.Stop();
        }
    }
}
