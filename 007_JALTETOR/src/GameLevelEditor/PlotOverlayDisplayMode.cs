/*
 * Plot overlay display modes: three plot states and three k-prefixed modes.
 */
namespace JALTETOR.GameLevelEditor;

public enum PlotOverlayDisplayMode
{
	Unselected,
	Selected,
	Editing,
	kNone,
	kEditorPlotOnly,
	kEditorPlotTileOnly
}
