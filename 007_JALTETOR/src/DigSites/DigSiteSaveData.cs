/*
 * Save record for one dig site: room ID, random seed, floor height, pending item-generation and
 * refill flags, accumulated learning and discoverable list indexes.
 */
namespace JALTETOR.DigSites;

public struct DigSiteSaveData
{
	public int RoomID;

	public int RandomSeed;

	public float FloorHeight;

	public bool ItemGenerationPending;

	public bool RefillPending;

	public float AccumulatedLearningAmount;

	public int[] DiscoverablesListIndexes;
}
