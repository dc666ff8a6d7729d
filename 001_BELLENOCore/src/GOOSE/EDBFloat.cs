using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Graph-variable buffer element holding one float value of a graph entity.
    /// </summary>
    [Serializable()]
    public struct EDBFloat : IGraphVarBufferElementData<float>
    {
        public float _value;
        public int _indexInBuffer;
        public int _nameHash;

        public float Value         { get => _value;          set => _value = value; }
        public int IndexInBuffer { get => _indexInBuffer;  set => _indexInBuffer = value; }
        public int NameHash      { get => _nameHash;       set => _nameHash = value; }
    }
}
