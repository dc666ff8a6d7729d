/*
 * Static helpers that work on whole collections of rewards: they join reward texts into a string,
 * give or take every reward for an entity, total silver or currency values, and pick out the first
 * reward of a given type, item or buff.
 */
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    public static class RewardUtils
    {
        /// <summary>
        /// Static and writable, so a single value starting at 1 is shared by every caller in the
        /// process.
        /// </summary>
        public static float CashMultiplier = 1f;
        
        /// <summary>
        /// The delimiter defaults to a newline, so each reward lands on its own line unless the
        /// caller passes another delimiter.
        /// </summary>
        public static string GetFullRewardString(IReadOnlyCollection<IReward> rewards, string delimiter = "\n") => default;
        
        public static void GiveAllRewards(IReward[] rewards, Entity giver, List<IReward> awarded = null, bool showUnlockNotification = true, bool inSummerBreak = false) { }
        
        public static void TakeAllRewards(IReward[] rewards, Entity taker) { }
        
        public static int GetSilverValue(ICollection<IReward> rewards) => default;
        
        public static int GetCurrencyValue(ICollection<IReward> rewards) => default;
        
        /// <summary>
        /// An extension method on reward collections; the constraint limits T to IReward types.
        /// </summary>
        public static T GetFirst<T>(this ICollection<IReward> rewards) where T : IReward => default;
        
        public static GameItemLiteDefinition GetFirstRewardItem(IReward[] rewards) => default;
        
        public static RewardBuff GetFirstRewardBuff(IReward[] rewards) => default;
    }
}
