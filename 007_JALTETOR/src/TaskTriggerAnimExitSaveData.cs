using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// Saved state of a trigger-anim-exit task: the phase its animation had reached.
    /// </summary>
    public class TaskTriggerAnimExitSaveData : ITaskSaveData
    {
        public int IdxInGraph { get; set; }

        public TriggerAnimPhase CurrentPhase;
    }
}
