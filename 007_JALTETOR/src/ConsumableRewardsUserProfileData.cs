/*
 * Profile data holding a list of per-reward state entries.
 */
using System.Collections.Generic;

namespace JALTETOR
{
    public class ConsumableRewardsUserProfileData
    {
        public List<ConsumableRewardsUserProfileDataEntry> RewardStates;
    }
}
