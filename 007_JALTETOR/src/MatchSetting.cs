/*
 * An abstract, serializable base for match settings. Subclasses must supply AssignChallengerStats
 * and may override Setup. Setup hands back an outcome array through an out parameter and receives
 * the average skill by ref, so it can change the caller's value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CalviZa;
namespace JALTETOR
{
    [Serializable]
    public abstract class MatchSetting
    {
        public virtual void Setup(int count, HashSet<CharacterInstance> defenders, out bool[] outcome, ref float averageSkill)
        {
            outcome = default;
        }
        public abstract void AssignChallengerStats(VisitorInstance challenger, float averageSkill);
        protected float GetChallengerSkillLevel(float averageSkill)
        {
            return default;
        }
        public ObjectiveCompletion GetOutcome(bool[] outcome)
        {
            return default;
        }
        static MatchSetting()
        {
        }
        public int NumRounds;
        public bool AlternateRounds;
        public SimpleCurveEvaluator ChanceOfWinning;
        public float MaxSkillDifference;
        /// <summary>
        /// Static, so one list is shared by every MatchSetting instance and subclass.
        /// </summary>
        protected static List<StudentInstance> _studentCache;
    }
}
