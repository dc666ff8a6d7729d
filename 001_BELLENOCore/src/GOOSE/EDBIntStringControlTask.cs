using System;
using Unity.Collections;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A task control of the graph bound to a int key and FixedString4096Bytes value pair.
    /// GraphVarTokenHandle names the graph variable the value is bound to (0: none).
    /// </summary>
    [Serializable]
    public struct EDBIntStringControlTask : IGraphVarBufferElementData<(int key, FixedString4096Bytes value)>
    {
        public (int key, FixedString4096Bytes value) Value { get; set; }
        public int IndexInBuffer { get; set; }
        public int NameHash { get; set; }
        public int GraphVarTokenHandle { get; set; }
    }
}
