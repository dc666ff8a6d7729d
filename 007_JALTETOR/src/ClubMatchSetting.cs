/*
 * A MatchSetting subclass that overrides Setup and AssignChallengerStats and is configured by one
 * serialized club number, chosen per asset in the inspector.
 */
using System.Collections.Generic;
using UnityEngine;
using CalviZa;
namespace JALTETOR
{
    public class ClubMatchSetting : MatchSetting
    {
        public override void Setup(int count, HashSet<CharacterInstance> defenders, out bool[] outcome, ref float averageSkill)
        {
            outcome = default;
        }
        public override void AssignChallengerStats(VisitorInstance challenger, float averageSkill)
        {
        }
        [SerializeField]
        private int _club;
    }
}
