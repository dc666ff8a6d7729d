using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public partial class ESExecuteTaskIsGameFeatureEnabled
    {
        /// <summary>
        /// When set, the tasks tick on the world's delta time instead of the game's scaled time.
        /// </summary>
        public bool UpdateUsingRealTime { get; set; }

        private readonly ScaledTimeSource timeScaleSource = new ScaledTimeSource();

        /// <summary>
        /// The game's time for this frame, scaled by the time scale.
        /// </summary>
        private sealed class ScaledTimeSource
        {
            public double ScaledElapsedTime => UnityEngine.Time.deltaTime;
        }
    }
}
