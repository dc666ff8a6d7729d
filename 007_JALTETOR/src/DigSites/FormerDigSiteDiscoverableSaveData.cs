/*
 * Save record holding only the item ID of one discoverable.
 */
namespace JALTETOR.DigSites;

public struct FormerDigSiteDiscoverableSaveData
{
	public int ItemID;
}
