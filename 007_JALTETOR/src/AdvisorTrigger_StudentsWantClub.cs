/*
 * Advisor trigger definition with a count threshold and a percent threshold set in the inspector;
 * every CreateAdvisorTrigger call yields a separate private Instance on AdvisorTrigger_Characters,
 * which returns null for both summary text and icon and always asks for Low priority.
 */
using System;
using BELLENO.Core.Analytics;
using BELLENO.Core.Utils;
using UnityEngine;
using Object = UnityEngine.Object;

namespace JALTETOR
{
    public class AdvisorTrigger_StudentsWantClub : AdvisorTriggerDefinition
    {
        [SerializeField]
        private int _countThreshold;
        [SerializeField]
        private int _percentThreshold;

        private class Instance : AdvisorTrigger_Characters
        {
            /// <summary>
            /// Null if the stored definition is not an AdvisorTrigger_StudentsWantClub.
            /// </summary>
            private AdvisorTrigger_StudentsWantClub Definition => m_triggerTypeDefinition as AdvisorTrigger_StudentsWantClub;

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
