/*
 * Advisor trigger definition whose CreateAdvisorTrigger hands out a new private Instance on each
 * call; the instance, built on AdvisorTrigger_Characters, supplies no summary text or icon and
 * always ranks its message at Low priority.
 */
using System;
using BELLENO.Core.Analytics;
using BELLENO.Core.Utils;
using UnityEngine;
using Object = UnityEngine.Object;

namespace JALTETOR
{
    public class AdvisorTrigger_StudentsUnhappyTuitionFees : AdvisorTriggerDefinition
    {
        private class Instance : AdvisorTrigger_Characters
        {
            /// <summary>
            /// The as cast yields null if m_triggerTypeDefinition is some other definition type.
            /// </summary>
            private AdvisorTrigger_StudentsUnhappyTuitionFees Definition => m_triggerTypeDefinition as AdvisorTrigger_StudentsUnhappyTuitionFees;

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
