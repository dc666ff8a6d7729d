/*
 * Reward names with explicit values; None is 0, so a default entry's reward name is None.
 */
namespace JALTETOR
{
    public enum ConsumableRewardName
    {
        None = 0,
        Prime_Gaming_3_Kudosh = 1,
        Prime_Gaming_5_Kudosh = 2,
        Prime_Gaming_7_Kudosh = 3,
        Prime_Gaming_9_Kudosh = 4,
        Prime_Gaming_11_Kudosh = 5,
        Prime_Gaming_13_Kudosh = 6,
    }
}
