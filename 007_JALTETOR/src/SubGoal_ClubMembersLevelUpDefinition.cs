/*
 * Serializable settings for a club member level-up sub-goal, holding a required count, the club
 * definition it refers to and a localised description.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR
{
    [Serializable]
    public class SubGoal_ClubMembersLevelUpDefinition : SubGoalDefinition
    {
        public LocalisedString Description;

        public int RequiredCount;

        public ClubLiteDefinition Club;

        public override bool KeepRunningIfComplete => default(bool);

        public override ISubGoal CreateSubGoal()
        {
            return null;
        }
    }
}
