using BELLENO.Core;
using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// Ties a plot to its list row and its overlay so both can be updated together.
	/// </summary>
	public class PlotUIItem
	{
		public FloorAreaPlotInstance _plot;
		public LevelEditorUIPlotListItem _rowUI;
		public LevelEditorPlotVisualOverlay _plotVisualOverlay;
	}
}
