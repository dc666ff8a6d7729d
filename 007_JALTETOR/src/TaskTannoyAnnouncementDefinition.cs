/*
 * Authoring definition for a tannoy announcement task, typed to its buffer element through
 * TaskDefinition. During validation it checks EventName against the graph context and reports a
 * warning when the check fails.
 */
using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class TaskTannoyAnnouncementDefinition : TaskDefinition<EDBTaskTannoyAnnouncement>
    {
        /// <summary>
        /// SerializeReference lets Unity store the StaticString by reference, including derived
        /// types.
        /// </summary>
        [SerializeReference]
        public StaticString EventName;

        public override void CreateBlittable(ref EDBTaskTannoyAnnouncement element, GraphDefinition graph)
        {
        }

        /// <summary>
        /// The graph's own name and the graph itself are both passed to TryValidateText.
        /// </summary>
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // Warn if the announcement has not been found.
            if (!TannoyAnnouncementUtils.TryValidateText(EventName, context.Name, context))
            {
                RaiseValidation("The tannoy announcement is unknown. This task will do nothing!", context, state, withRuntimeLog, BELLENO.Core.Logging.LogLevel.Warning);
            }
        }
    }
}
