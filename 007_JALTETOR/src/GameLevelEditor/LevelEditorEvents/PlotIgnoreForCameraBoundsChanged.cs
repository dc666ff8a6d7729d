/*
 * Game event carrying a plot and its IgnoreForCameraBounds value.
 */
using BELLENO.Core;

namespace JALTETOR.GameLevelEditor.LevelEditorEvents
{
	public class PlotIgnoreForCameraBoundsChanged : IGameEvent
	{
		public FloorAreaPlotInstance Plot;
		public bool IgnoreForCameraBounds;
	}
}
