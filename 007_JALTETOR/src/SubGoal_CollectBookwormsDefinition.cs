/*
 * Serializable settings for a bookworm-collecting sub-goal, holding a required count, one bookworm
 * definition as its type and a localised description.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR
{
    [Serializable]
    public class SubGoal_CollectBookwormsDefinition : SubGoalDefinition
    {
        public LocalisedString Description;

        public int RequiredCount;

        public BookwormLiteDefinition Type;

        public override bool KeepRunningIfComplete => default(bool);

        public override ISubGoal CreateSubGoal()
        {
            return null;
        }
    }
}
