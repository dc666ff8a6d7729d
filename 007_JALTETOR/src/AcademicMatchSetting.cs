/*
 * Declares a MatchSetting subclass that overrides Setup and AssignChallengerStats, and keeps two
 * Unity-serialized fields that are set per asset: a stat choice and a course number.
 */
using System.Collections.Generic;
using UnityEngine;
using CalviZa;
using JALTETOR;
namespace JALTETOR
{
    public class AcademicMatchSetting : MatchSetting
    {
        public override void Setup(int count, HashSet<CharacterInstance> defenders, out bool[] outcome, ref float averageSkill)
        {
            outcome = default;
        }
        private float GetScore(StudentInstance student)
        {
            return default;
        }
        /// <summary>
        /// These are the two values _stat can hold. Unity stores the chosen one as its integer
        /// index, so reordering the members changes what saved assets mean.
        /// </summary>
        private enum EStat
        {
            AssessmentScore,
            AcademicLevel,
        }
        public override void AssignChallengerStats(VisitorInstance challenger, float averageSkill)
        {
        }
        [SerializeField]
        private EStat _stat;
        [SerializeField]
        private int _course;
    }
}
