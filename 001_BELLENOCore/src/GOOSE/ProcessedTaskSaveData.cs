using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Save data of one task: its blittable as JSON (CoreData) and what the task's own
    /// SaveInternal adds (ProcessedData).
    /// </summary>
    [Serializable]
    public class ProcessedTaskSaveData : ITaskSaveData
    {
        public int Index;
        public int Version;
        public int UID;
        public string SerializationType;
        public string CoreData;
        public ITaskSaveData ProcessedData;

        public int IdxInGraph { get => Index; set => Index = value; }
    }
}
