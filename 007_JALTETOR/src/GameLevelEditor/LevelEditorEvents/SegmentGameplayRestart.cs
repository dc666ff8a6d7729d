using BELLENO.Core;

namespace JALTETOR.GameLevelEditor.LevelEditorEvents
{
    /// <summary>
    /// Asks for the level's gameplay to restart from the editor; the items may keep where they
    /// stand, and the scenario may be loaded again first.
    /// </summary>
    public class SegmentGameplayRestart : IGameEvent
    {
        public bool PreserveItemPositions;
        public bool ReloadScenario;
    }
}
