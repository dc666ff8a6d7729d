using System;
using Unity.Mathematics;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Graph-variable buffer element holding one float3 value of a graph entity.
    /// </summary>
    [Serializable()]
    public struct EDBVector3 : IGraphVarBufferElementData<float3>
    {
        public float3 _value;
        public int _indexInBuffer;
        public int _nameHash;

        public float3 Value         { get => _value;          set => _value = value; }
        public int IndexInBuffer { get => _indexInBuffer;  set => _indexInBuffer = value; }
        public int NameHash      { get => _nameHash;       set => _nameHash = value; }
    }
}
