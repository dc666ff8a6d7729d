/*
 * Game event carrying a plot and its InitiallyBuilt value.
 */
using BELLENO.Core;

namespace JALTETOR.GameLevelEditor.LevelEditorEvents
{
	public class PlotInitiallyBuiltChanged : IGameEvent
	{
		public FloorAreaPlotInstance Plot;
		public bool InitiallyBuilt;
	}
}
