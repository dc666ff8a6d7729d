using System;
using Unity.Collections;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A task control bound to a int key, a FixedString4096Bytes value and a graph reference output.
    /// GraphVarTokenHandle names the graph variable the value is bound to (0: none).
    /// </summary>
    [Serializable]
    public struct EDBIntStringRefControlTask : IGraphVarBufferElementData<(int key, FixedString4096Bytes value, BlobAssetReference<GraphDefinition> output)>
    {
        public (int key, FixedString4096Bytes value, BlobAssetReference<GraphDefinition> output) Value { get; set; }
        public int IndexInBuffer { get; set; }
        public int NameHash { get; set; }
        public int GraphVarTokenHandle { get; set; }
    }
}
