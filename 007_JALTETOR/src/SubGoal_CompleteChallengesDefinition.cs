/*
 * Serializable settings for a challenge-completion sub-goal, holding an array of integer challenge
 * entries, a target count and a localised description.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR
{
    [Serializable]
    public class SubGoal_CompleteChallengesDefinition : SubGoalDefinition
    {
        public LocalisedString Description;

        public int[] Challenges;

        public int TargetCount;

        public override bool KeepRunningIfComplete => default(bool);

        public override ISubGoal CreateSubGoal()
        {
            return null;
        }
    }
}
