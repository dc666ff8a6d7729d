/*
 * Game event carrying a plot and its HasEdging value.
 */
using BELLENO.Core;

namespace JALTETOR.GameLevelEditor.LevelEditorEvents
{
	public class PlotEdgingChanged : IGameEvent
	{
		public FloorAreaPlotInstance Plot;
		public bool HasEdging;
	}
}
