using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [Serializable]
    public class TaskGameEvent_CompleteBuild : TaskGameEvent_Base<EDBTaskGameEvent_CompleteBuild>
    {
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }
    }
}
