using System;
using Unity.Collections;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A task control bound to an int key, a string value and an int output.
    /// GraphVarTokenHandle names the graph variable the value is bound to (0: none).
    /// </summary>
    [Serializable]
    public struct EDBIntStringIntControlTask : IGraphVarBufferElementData<(int key, FixedString4096Bytes value, int output)>
    {
        public (int key, FixedString4096Bytes value, int output) Value { get; set; }
        public int IndexInBuffer { get; set; }
        public int NameHash { get; set; }
        public int GraphVarTokenHandle { get; set; }
    }
}
