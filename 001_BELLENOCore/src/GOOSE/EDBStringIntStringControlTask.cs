using System;
using Unity.Collections;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A task control bound to a string key, an int value and a string output.
    /// GraphVarTokenHandle names the graph variable the value is bound to (0: none).
    /// </summary>
    [Serializable]
    public struct EDBStringIntStringControlTask : IGraphVarBufferElementData<(FixedString4096Bytes key, int value, FixedString4096Bytes output)>
    {
        public (FixedString4096Bytes key, int value, FixedString4096Bytes output) Value { get; set; }
        public int IndexInBuffer { get; set; }
        public int NameHash { get; set; }
        public int GraphVarTokenHandle { get; set; }
    }
}
