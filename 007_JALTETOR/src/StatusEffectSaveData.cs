/*
 * Saved status effect instance: its ID and a time value.
 */
namespace JALTETOR;

public struct StatusEffectSaveData
{
    public int ID;

    public float Time;
}
