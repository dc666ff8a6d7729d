using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// Links an item to its highlight and the editor plot that triggered it.
	/// </summary>
	public class PlotActivationItem
	{
		public GameItemInstance   Item;
		public DragSelectItemVisual HighlightVisual;
		public LevelEditorPlot TriggeringEditorPlot;
	}
}
