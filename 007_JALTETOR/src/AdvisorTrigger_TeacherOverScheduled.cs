/*
 * Advisor trigger definition exposing a public MinSlotsFree setting; its private Instance, one per
 * CreateAdvisorTrigger call, carries Medium priority and, on each player response, sends a
 * PerformanceManagement analytics event recording whether choice 0 was picked, with the level
 * header and full game date.
 */
using System;
using BELLENO.Core.Analytics;
using BELLENO.Core.Utils;
using UnityEngine;
using Object = UnityEngine.Object;

namespace JALTETOR
{
    public class AdvisorTrigger_TeacherOverScheduled : AdvisorTriggerDefinition
    {
        public int MinSlotsFree;

        private class Instance : AdvisorTrigger
        {
            private AdvisorTrigger_TeacherOverScheduled Definition => m_triggerTypeDefinition as AdvisorTrigger_TeacherOverScheduled;
            protected override Advisor.PriorityLevel GetMessagePriority()
            {
                return Advisor.PriorityLevel.Medium;
            }

            protected override bool OnResponse(int choice)
            {
                // Levels.CurrentLevel?.Metagame passes a null metagame when there is no current
                // level; AddLevelHeader asserts only that Level itself is non-null.
                AnalyticsGameEvent.Send("PerformanceManagement")
                    .Add("Office_ScheduleStaff", choice == 0) // True for "Yes"; False for "Don't show"
                    .AddLevelHeader(Level, Levels.CurrentLevel?.Metagame)
                    .AddGameDate(true, true, true, true);
    
                return true;
            }
        }

        public override AdvisorTrigger CreateAdvisorTrigger()
        {
            return new Instance();
        }
    }
}
