using System;
using Unity.Collections;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A task control of the graph bound to a FixedString4096Bytes key and bool value pair.
    /// GraphVarTokenHandle names the graph variable the value is bound to (0: none).
    /// </summary>
    [Serializable]
    public struct EDBStringBoolControlTask : IGraphVarBufferElementData<(FixedString4096Bytes key, bool value)>
    {
        public (FixedString4096Bytes key, bool value) Value { get; set; }
        public int IndexInBuffer { get; set; }
        public int NameHash { get; set; }
        public int GraphVarTokenHandle { get; set; }
    }
}
