using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// The saved state of a random wait task: its timers and the buffer slots of its time bounds.
    /// </summary>
    public struct TaskRandomWaitSave : ITaskSaveData
    {
        public int IdxInGraph { get; set; }

        public float UpdateTimer;

        public float RemainingTime;

        public int MinTime;

        public int MaxTime;
    }
}
