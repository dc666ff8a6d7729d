using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The level-select menu of the metagame map.
    /// </summary>
    public class MetagameLevelSelect : MenuBase
    {
        public LevelConfig SelectedLevel { get; private set; }

        public void OnLevelSelected(LevelConfig config)
        {
            SelectedLevel = config;
        }

        public void FocusOnTimelineScroller()
        {
        }
    }
}
