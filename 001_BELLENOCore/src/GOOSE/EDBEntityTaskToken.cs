using System;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// An entity a task of the graph refers to; TargetEntityID is the saved id it is restored by.
    /// </summary>
    [Serializable]
    public struct EDBEntityTaskToken : IBufferElementData
    {
        public Entity TargetEntity;
        public ECNode TargetNode;
        public int TargetEntityID;
    }
}
