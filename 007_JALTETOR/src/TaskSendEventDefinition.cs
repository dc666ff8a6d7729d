/*
 * Authoring definition for a send-event task, whose CreateBlittable sets the runtime element's
 * HighPriority after the base has filled it, and whose validation checks the search node.
 */
using System;
using BELLENO.Core.GOOSE;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using JALTETOR;
using BELLENO.Core.Utils;
namespace JALTETOR
{
    [Serializable]
    public class TaskSendEventDefinition : TaskDefinition<EDBTaskSendEvent>
    {
        public NodeSearch Search;

        [SerializeReference]
        public StaticString EventName;

        public bool HighPriority;

        public override void CreateBlittable(ref EDBTaskSendEvent element, GraphDefinition graph)
        {
            base.CreateBlittable(ref element, graph);
            element.HighPriority = HighPriority;
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // Runtime logging stays on only when the caller asks for it and
            // BELLENOStatics.DebugGOOSERuntime is also set.
            if (withRuntimeLog) withRuntimeLog = BELLENOStatics.DebugGOOSERuntime;
            base.ValidateDataInternal(context, state, withRuntimeLog);
            UIDNode.Validate(Search, "Event task search node", context, state, withRuntimeLog);
        }
    }
}
