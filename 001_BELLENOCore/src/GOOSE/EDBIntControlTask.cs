using System;
using Unity.Collections;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A task control of the graph bound to a int variable.
    /// GraphVarTokenHandle names the graph variable the value is bound to (0: none).
    /// </summary>
    [Serializable]
    public struct EDBIntControlTask : IGraphVarBufferElementData<int>
    {
        public int Value { get; set; }
        public int IndexInBuffer { get; set; }
        public int NameHash { get; set; }
        public int GraphVarTokenHandle { get; set; }
    }
}
