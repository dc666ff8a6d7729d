/*
 * Advisor trigger definition carrying two inspector-set integers, a count threshold and a rating
 * threshold; CreateAdvisorTrigger returns a new private Instance per call, built on
 * AdvisorTrigger_Characters, that reports no summary or icon and a fixed Low priority.
 */
using System;
using BELLENO.Core.Analytics;
using BELLENO.Core.Utils;
using UnityEngine;
using Object = UnityEngine.Object;

namespace JALTETOR
{
    public class AdvisorTrigger_StudentsWantBetterAccommodation : AdvisorTriggerDefinition
    {
        [SerializeField]
        private int CountThreshold;
        [SerializeField]
        private int RatingThreshold;

        private class Instance : AdvisorTrigger_Characters
        {
            /// <summary>
            /// Gives the instance typed access to the definition that created it; the as cast
            /// yields null for any other definition type.
            /// </summary>
            private AdvisorTrigger_StudentsWantBetterAccommodation Definition => m_triggerTypeDefinition as AdvisorTrigger_StudentsWantBetterAccommodation;

            public override string GetSummary(out UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite icon)
            {
                icon = null;
                return null;
            }

            protected override Advisor.PriorityLevel GetMessagePriority()
            {
                return Advisor.PriorityLevel.Low;
            }
        }
        public override AdvisorTrigger CreateAdvisorTrigger()
        {
            return new Instance();
        }
    }
}
