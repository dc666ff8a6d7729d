using System.Collections.Generic;

namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// Plot items copied in the level editor, ready to paste: the plot they came from and its
    /// game items (those of child areas included) at the time of the copy.
    /// </summary>
    public class PlotLayerClipboard
    {
        public FloorAreaPlotInstance Plot { get; private set; }

        public List<GameItemInstance> GameItems { get; private set; } = new List<GameItemInstance>();

        public void InitCopyDataFromScene(FloorAreaPlotInstance plot)
        {
            Plot = plot;
            GameItems = plot.GetSpawnedGameItems(true, false);
        }
    }
}
