/*
 * Tile kinds: not existing, free, pre-existing item, area margin, item, surround.
 */
namespace JALTETOR.DigSites;

public enum TileType
{
	NotExist,
	Free,
	PreExistingItem,
	AreaMargin,
	Item,
	Surround
}
