/*
 * Game event naming a plot, an added child floor area, and a plot layer.
 */
using BELLENO.Core;

namespace JALTETOR.GameLevelEditor.LevelEditorEvents
{
	public class PlotLayerChildAreaAdded : IGameEvent
	{
		public FloorAreaPlotInstance Plot;
		public FloorAreaInstance	ChildFloorArea;
		public EPlotLayer       PlotLayer;
	}
}
