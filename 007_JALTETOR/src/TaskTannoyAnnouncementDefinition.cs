using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class TaskTannoyAnnouncementDefinition : TaskDefinition<EDBTaskTannoyAnnouncement>
    {
        [SerializeReference]
        public StaticString EventName;

        public override void CreateBlittable(ref EDBTaskTannoyAnnouncement element, GraphDefinition graph)
        {
        }

        /// <summary>
        /// Only warns, never blocks; an unknown announcement leaves a step that runs and ends
        /// without effect.
        /// </summary>
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // Warn if the announcement has not been found.
            if (!TannoyAnnouncementUtils.TryValidateText(EventName, context.DebugName, context))
            {
                // EventName.Name is passed as the key the warning is filed under, so it must be
                // set for the log to identify the entry.
                ValidationLog<GraphDefinition>.Log(context, BELLENO.Core.ValidationSeverity.Warning, EventName.Name, "The tannoy announcement is unknown. This task will do nothing!");
            }
        }
    }
}
