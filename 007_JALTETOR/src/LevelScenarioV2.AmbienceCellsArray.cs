using System;

namespace JALTETOR
{
    public partial class LevelScenarioV2
    {
        /// <summary>
        /// The ambience cells of a campus, as stored in a level record.
        /// </summary>
        [Serializable]
        public class AmbienceCellsArray
        {
            /// <summary>
            /// The campus ambience map these cells were taken from.
            /// </summary>
            public AudioAmbienceMap Map;

            public AmbienceCellsArray(AudioAmbienceMap map)
            {
                Map = map;
            }
        }
    }
}
