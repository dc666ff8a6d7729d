/*
 * Saved area effect made up of an item ID, a time, and a radius that is stored already squared.
 */
namespace JALTETOR;

public struct AreaOfEffectSaveData
{
	public int ItemID;

	public float Time;

	public float RadiusSq;
}
