using System;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// An action system the graph entity takes part in, by the action's hash.
    /// </summary>
    [Serializable]
    public struct EDBActionSystem : IBufferElementData
    {
        public int ActionHash;
    }
}
