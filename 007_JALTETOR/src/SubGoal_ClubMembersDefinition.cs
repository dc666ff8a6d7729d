/*
 * Serializable settings for a club membership sub-goal, holding a required count, a relative flag,
 * the club definition it refers to and a localised description.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR
{
    [Serializable]
    public class SubGoal_ClubMembersDefinition : SubGoalDefinition
    {
        public LocalisedString Description;

        public int RequiredCount;

        public bool IsRelative;

        public ClubLiteDefinition Club;

        public override bool KeepRunningIfComplete => default(bool);

        public override ISubGoal CreateSubGoal()
        {
            return null;
        }
    }
}
