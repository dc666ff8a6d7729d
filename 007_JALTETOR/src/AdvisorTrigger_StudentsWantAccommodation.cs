/*
 * Advisor trigger definition holding one integer threshold set in the inspector; each
 * CreateAdvisorTrigger call returns a new private Instance based on AdvisorTrigger_Characters,
 * which gives no summary or icon and always reports Low priority.
 */
using System;
using BELLENO.Core.Analytics;
using BELLENO.Core.Utils;
using UnityEngine;
using Object = UnityEngine.Object;

namespace JALTETOR
{
    public class AdvisorTrigger_StudentsWantAccommodation : AdvisorTriggerDefinition
    {
        
        /// <summary>
        /// SerializeField lets Unity save and edit this private value on the definition asset,
        /// which every Instance it creates shares.
        /// </summary>
        [SerializeField]
        private int _countThreshold;

        private class Instance : AdvisorTrigger_Characters
        {
            private AdvisorTrigger_StudentsWantAccommodation Definition => m_triggerTypeDefinition as AdvisorTrigger_StudentsWantAccommodation;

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
