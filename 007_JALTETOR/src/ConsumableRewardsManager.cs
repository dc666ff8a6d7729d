/*
 * Keeps, for each consumable reward named in the game's configs, how many times it was given and
 * how many times it was used. The constructor builds the map with zero counts. Most queries and
 * ConsumeReward go through DataForName, which indexes the map directly, while GiveConsumableReward
 * and GetDataForConsumableReward first check that the name is present. Each change to the counts
 * rewrites the user profile's reward list from the whole map, when a profile is loaded, and only
 * then raises the matching callback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.Assertions;

namespace JALTETOR
{
    public class ConsumableRewardsManager : MustCallDestroy
    {
        /// <summary>
        /// Holds only names that have a config, because ReadConfigs is the sole place that fills
        /// it.
        /// </summary>
        private Dictionary<ConsumableRewardName, ConsumableRewardData> _rewardMap;
        private bool _hasSynchedWithUserData;

        private Action<ConsumableRewardName> OnRewardGiven;

        /// <summary>
        /// Taken from Enum.GetValues once per type, so it includes None and every other declared
        /// value.
        /// </summary>
        public static readonly IList<ConsumableRewardName> RewardNames = (ConsumableRewardName[])Enum.GetValues(typeof(ConsumableRewardName));
        
        /// <summary>
        /// Raised by ConsumeReward after the count has risen and the profile list has been
        /// rewritten.
        /// </summary>
        public event Action<ConsumableRewardName> OnRewardConsumed;

        /// <summary>
        /// Reward ids from here on are the game's own; those below come from the online service.
        /// </summary>
        public const int CONSUMABLE_REWARD_CUSTOM_ID_MIN = 1000;

        /// <summary>
        /// The rewards that can be given, None left out (each may be given again, so can_uncollect
        /// changes nothing here).
        /// </summary>
        public List<ConsumableRewardName> GetConsumableRewardsNames(bool can_uncollect)
        {
            List<ConsumableRewardName> names = new List<ConsumableRewardName>();
            foreach (ConsumableRewardName name in RewardNames)
            {
                if (name != ConsumableRewardName.None)
                    names.Add(name);
            }
            return names;
        }

        /// <summary>
        /// Made at start: reads the game's consumable reward configs.
        /// </summary>
        public ConsumableRewardsManager()
        {
            // Falls back to an empty array when the app instance or its config is null, so the map
            // ends up empty and the constructor does not throw.
            ReadConfigs(GameApp.Instance?.Config?.ConsumableRewardConfigs ?? new ConsumableRewardConfig[0]);
        }

        public void OnPostGameAppLogin()
        {
		}

		public override void Destroy()
        {
        }

        [ExcludeFromCodeCoverage]
        public ConsumableRewardConfig ConfigForName(ConsumableRewardName rewardName)
        {
            return DataForName(rewardName).Config;
        }
        
        [ExcludeFromCodeCoverage]
        public int NumRewardsOfTypeAvailableForConsumption(ConsumableRewardName rewardName) 
        {
            var data = DataForName(rewardName);
            // Worked example: rewarded 3 and consumed 1 gives 2 left.
            return data.RewardedCount - data.ConsumedCount;
        }

        /// <summary>
        /// Checks if player player has any available rewards
        /// </summary>
        /// <returns>Returns true if there are any available rewards</returns>
        [ExcludeFromCodeCoverage]
        public bool HasAvailableRewards()
        {
            foreach (var reward in _rewardMap.Values)
            {
                // Returns true at the first reward with any left; an empty map returns false.
                if (reward.RewardedCount > 0 && reward.RewardedCount > reward.ConsumedCount)
                {
                    return true;
                }
            }
            return false;
        }

        [ExcludeFromCodeCoverage]
        public bool HasConsumedReward(ConsumableRewardName rewardName)
        {
            var data = DataForName(rewardName);
            return data.ConsumedCount > 0;
        }

        [ExcludeFromCodeCoverage]
        public bool CanConsumeReward(ConsumableRewardName rewardName)
        {
            var data = DataForName(rewardName);
            // Example: rewarded 2 and consumed 2 gives false, while rewarded 2 and consumed 1
            // gives true.
            return data.RewardedCount > 0 && data.RewardedCount > data.ConsumedCount;
        }

        public void SyncRewardState(ConsumableRewardName rewardName, ref int rewardedCount, ref int consumedCount)
        {
        }

        [ExcludeFromCodeCoverage]
        public void ConsumeReward(ConsumableRewardName rewardName)
        {
            var data = DataForName(rewardName);
            // The count rises first, and the assertion then checks that it has not passed
            // RewardedCount.
            data.ConsumedCount++;
            
            Assert.IsTrue(data.ConsumedCount <= data.RewardedCount, $"Unable to consume more {rewardName} rewards than have been rewarded");
            
            // The profile is written before listeners run, so a handler already sees the saved
            // counts.
            TrySyncRewardStatesWithUserProfile();
            OnRewardConsumed?.Invoke(rewardName);
        }

        private ConsumableRewardData DataForName(ConsumableRewardName rewardName)
        {
            // The indexer throws KeyNotFoundException for a name with no config, and callers of
            // this method do not check first.
            var data = _rewardMap[rewardName];
            // Name is read back from Config, so this holds when the key came from that same
            // config, as ReadConfigs does it.
            Assert.AreEqual(data.Name, rewardName, $"Expected {rewardName}, got: {data.Config.Name}");
            return data;
        }

        [ExcludeFromCodeCoverage]
        public void ResetRewardsFromSource(ConsumableRewardSource rewardSource)
        {
        }

        private void ReadConfigs(ConsumableRewardConfig[] configs)
        {
            _rewardMap = new Dictionary<ConsumableRewardName, ConsumableRewardData>();
            foreach (var config in configs)
            {
                var rewardData = new ConsumableRewardData
                {
                    Config = config
                };
                // A repeated name fails this assertion, and without assertions the later config
                // replaces the earlier one through the indexer.
                Assert.IsFalse(_rewardMap.ContainsKey(rewardData.Name), $"Found more than one {rewardData.Name} config.");
                _rewardMap[rewardData.Name] = rewardData;
            }
        }

        #region Synching With User Data
        UserProfileSaveDataHandler UserProfileSaveDataHandler => UserProfileSaveDataHandler.Instance;
        /// <summary>
        /// Null when the handler instance, its profile data or the rewards section is missing,
        /// because each ?. ends the chain.
        /// </summary>
        ConsumableRewardsUserProfileData ConsumableRewardsUserProfileData => UserProfileSaveDataHandler?.UserProfileData?.ConsumableRewards;

        private void TrySyncRewardStatesWithUserProfile()
        {
            var profileData = ConsumableRewardsUserProfileData;
            // With no profile the counts change only in memory.
            if (profileData == null)
            {
                return;
            }

            // Builds a new list instead of editing entries, so the saved list mirrors the map: one
            // entry per configured reward, in dictionary enumeration order.
            profileData.RewardStates = new List<ConsumableRewardsUserProfileDataEntry>();
            foreach (var reward in _rewardMap.Values)
            {
                profileData.RewardStates.Add(new ConsumableRewardsUserProfileDataEntry { RewardName = reward.Name, RewardedCount = reward.RewardedCount, ConsumedCount = reward.ConsumedCount });
            }
        }
        #endregion

        #region Classes
        class ConsumableRewardData
        {
            public ConsumableRewardName Name
            {
                // Derived from Config on every read, so a null Config throws here.
                get { return Config.Name; }
            }

            public ConsumableRewardConfig Config;
            public int RewardedCount;
            public int ConsumedCount;
        }
        #endregion

        #region Debug Console Commands
        public void RegisterConsoleCommands()
        {
        }

        public void UnregisterConsoleCommands()
        {
        }
        #endregion

        /// <summary>
        /// Hands the reward's name to actionOnRewardComplete (an Action of ConsumableRewardName)
        /// once its data is held; a reward with no config has none.
        /// </summary>
        public void GetDataForConsumableReward(ConsumableRewardName rewardName, object actionOnRewardComplete)
        {
            // A name with no config gets no callback.
            if (_rewardMap.ContainsKey(rewardName))
            {
                (actionOnRewardComplete as Action<ConsumableRewardName>)?.Invoke(rewardName);
            }
        }

        /// <summary>
        /// Records a reward given: one more rewarded, and one more used as well when it comes
        /// already used up (isConsumed). A reward with no config is not given.
        /// </summary>
        public void GiveConsumableReward(ConsumableRewardName rewardName, bool isConsumed)
        {
            // TryGetValue avoids the exception that DataForName would throw for a name with no
            // config.
            if (!_rewardMap.TryGetValue(rewardName, out var data))
            {
                UnityEngine.Debug.LogWarning($"No config for the consumable reward {rewardName}, so it is not given.");
                return;
            }

            data.RewardedCount++;
            // Raising both counts leaves the available amount unchanged: going from rewarded 1 and
            // consumed 0 to 2 and 1 still leaves 1.
            if (isConsumed)
            {
                data.ConsumedCount++;
            }

            // The sync comes before the callback, the same order ConsumeReward uses.
            TrySyncRewardStatesWithUserProfile();
            OnRewardGiven?.Invoke(rewardName);
        }
    }
}
