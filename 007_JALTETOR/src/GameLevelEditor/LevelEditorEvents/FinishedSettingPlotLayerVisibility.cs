/*
 * Game event naming a plot and the plot layer involved.
 */
using BELLENO.Core;

namespace JALTETOR.GameLevelEditor.LevelEditorEvents
{
	public class FinishedSettingPlotLayerVisibility : IGameEvent
	{
		public FloorAreaPlotInstance Plot;
		public EPlotLayer PlotLayer;
	}
}
