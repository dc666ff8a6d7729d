using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Save data of a decorator node: whether it holds children (isLeaf non-zero) and their save
    /// data in child order.
    /// </summary>
    [Serializable]
    public class GOOSETaskSaveData : ITaskSaveData
    {
        public int IdxInGraph { get; set; }
        public int isLeaf;
        public ITaskSaveData[] ChildSaveData;
    }
}
