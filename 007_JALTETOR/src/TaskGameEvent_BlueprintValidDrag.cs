/*
 * Definition for the blueprint-valid-drag task, built on the shared game-event task base and
 * adding no validation.
 */
using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [Serializable]
    public class TaskGameEvent_BlueprintValidDrag : TaskGameEvent_Base<EDBTaskGameEvent_BlueprintValidDrag>
    {
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
