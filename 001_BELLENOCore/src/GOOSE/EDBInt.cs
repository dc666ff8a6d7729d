using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Graph-variable buffer element holding one int value of a graph entity.
    /// </summary>
    [Serializable()]
    public struct EDBInt : IGraphVarBufferElementData<int>
    {
        public int _value;
        public int _indexInBuffer;
        public int _nameHash;

        public int Value         { get => _value;          set => _value = value; }
        public int IndexInBuffer { get => _indexInBuffer;  set => _indexInBuffer = value; }
        public int NameHash      { get => _nameHash;       set => _nameHash = value; }
    }
}
