/*
 * Names what a height amend applies to: nothing, a plot, or an item.
 */
namespace JALTETOR.GameLevelEditor;

internal enum HeightAmendContext
{
	None,
	Plot,
	Item
}
