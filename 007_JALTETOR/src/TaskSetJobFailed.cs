/*
 * Serializable task definition with no fields, tied to EDBTaskSetJobFailed. Its
 * ValidateDataInternal override is empty.
 */
using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [Serializable]
    public class TaskSetJobFailed : TaskDefinition<EDBTaskSetJobFailed>
    {
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

    }
}
