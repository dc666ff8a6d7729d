using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Base of the task systems of TSystem that count game events for their TTask tasks; other task
    /// systems order themselves after it.
    /// </summary>
    public abstract partial class ESExecuteTaskGameEventsCounter_Base<TSystem, TTask> : ESExecuteTask<TTask>
        where TSystem : SystemBase where TTask : struct, ITaskComponent
    {
    }
}
