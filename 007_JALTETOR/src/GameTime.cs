using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The game clock; FRAME_TIME is the length of one fixed simulation step in seconds.
    /// </summary>
    public class GameTime
    {
        public static float FRAME_TIME => Time.fixedDeltaTime;

        /// <summary> Today's date in the current timeline (the first day when none runs). </summary>
        public GameDate GameDate
        {
            get
            {
                var timeline = Levels.CurrentTimeline;
                return timeline == null ? default : new GameDate { Year = timeline.Year, Month = timeline.Month, Period = timeline.Period };
            }
        }
    }
}
