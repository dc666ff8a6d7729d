/*
 * A serialisable pairing of a career goal rank with the rewards granted when that rank is
 * completed.
 */
using I2.Loc;
using System;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public struct CareerGoalReward
    {
        public CareerGoalRank RewardRank;
        [NoLocalisation] public RewardContainer CompletionRewards;
    }
}
