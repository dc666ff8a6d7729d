using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The level editor's side of loading a scenario: the plots it has set up and the old-style
    /// editor handles made for them.
    /// </summary>
    public class LevelEditorManager
    {
        private static LevelEditorManager _instance;

        private readonly Dictionary<FloorAreaPlotInstance, LevelScenarioV2.PlotRecord> _plotRecords = new Dictionary<FloorAreaPlotInstance, LevelScenarioV2.PlotRecord>();

        private readonly HashSet<FloorAreaPlotInstance> _plotsWithHandles = new HashSet<FloorAreaPlotInstance>();

        /// <summary>
        /// The level editor that is running, if any.
        /// </summary>
        public LevelEditorInstance LevelEditorInstance => JALTETOR.GameLevelEditor.LevelEditor.Instance;

        public System.Collections.IEnumerator SwitchToScenarioCoroutine(JALTETOR.GameLevelEditor.ELevelEditorScenatioSourceIndex sourceIndex)
        {
            yield break;
        }

        public static LevelEditorManager Get()
        {
            return _instance ??= new LevelEditorManager();
        }

        public void SetupPlotPostInstantiate(FloorAreaPlotInstance plot, LevelScenarioV2.PlotRecord plotRecord)
        {
            _plotRecords[plot] = plotRecord;
        }

        public void CreateOldLevelEditorHandles(FloorAreaPlotInstance plot)
        {
            _plotsWithHandles.Add(plot);
        }
    }
}
