/*
 * Per-reward counts of times rewarded and consumed, both 0 by default.
 */
namespace JALTETOR
{
    public struct ConsumableRewardsUserProfileDataEntry
    {
        public ConsumableRewardName RewardName;
        public int RewardedCount;
        public int ConsumedCount;
    }
}
