using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Save data of a decorator node: whether it is a leaf with no children to restore (isLeaf
    /// non-zero) and its children's save data in child order.
    /// </summary>
    [Serializable]
    public class GOOSETaskSaveData : ITaskSaveData
    {
        public int IdxInGraph { get; set; }
        public int isLeaf;
        public ITaskSaveData[] ChildSaveData;
    }
}
