using System;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// An event the graph has started handling, by hash.
    /// </summary>
    [Serializable]
    public struct StartEvent
    {
        public int EventHash;
    }
}
