using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The game clock; FRAME_TIME is the length of one fixed simulation step in seconds.
    /// </summary>
    public class GameTime
    {
        public static float FRAME_TIME => Time.fixedDeltaTime;
    }
}
