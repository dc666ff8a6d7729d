/*
 * Advisor trigger definition with three public rating settings named for low, medium and high
 * priority; CreateAdvisorTrigger returns a new private Instance each time, which keeps its own
 * float _rating, gives no summary or icon, and returns Low priority without reading those
 * settings.
 */
using System;
using BELLENO.Core.Analytics;
using BELLENO.Core.Utils;
using UnityEngine;
using Object = UnityEngine.Object;

namespace JALTETOR
{
    public class AdvisorTrigger_UniversityRatingLow : AdvisorTriggerDefinition
    {
        public int LowPriorityRating;
        public int MediumPriorityRating;
        public int HighPriorityRating;

        private class Instance : AdvisorTrigger
        {
            private float _rating;

            private AdvisorTrigger_UniversityRatingLow Definition => m_triggerTypeDefinition as  AdvisorTrigger_UniversityRatingLow;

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
