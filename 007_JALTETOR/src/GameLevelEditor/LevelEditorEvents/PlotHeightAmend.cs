using BELLENO.Core;

namespace JALTETOR.GameLevelEditor.LevelEditorEvents
{
	/// <summary>
	/// Raised when a plot's height is amended; only the plot is passed, so listeners read its
	/// height.
	/// </summary>
	public class PlotHeightAmend : IGameEvent
	{
		public FloorAreaPlotInstance Plot;
	}
}
