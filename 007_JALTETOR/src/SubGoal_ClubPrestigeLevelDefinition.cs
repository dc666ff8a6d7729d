/*
 * Serializable settings for a club prestige sub-goal, holding a float target, a relative flag, the
 * club definition it refers to and a localised description.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR
{
    [Serializable]
    public class SubGoal_ClubPrestigeLevelDefinition : SubGoalDefinition
    {
        public LocalisedString Description;

        public float Target;

        public bool IsRelative;

        public ClubLiteDefinition Club;

        public override bool KeepRunningIfComplete => default(bool);

        public override ISubGoal CreateSubGoal()
        {
            return null;
        }
    }
}
