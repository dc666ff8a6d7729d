using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [Serializable]
    public class TaskSetJobFailed : TaskDefinition<EDBTaskSetJobFailed>
    {
    }
}
