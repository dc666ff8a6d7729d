using System;
using Unity.Entities;
using Unity.Mathematics;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A bool input the graph reads from its transform, by name hash.
    /// </summary>
    [Serializable]
    public struct TransformBoolInput : IBufferElementData
    {
        public int NameHash;
        public bool Value;
    }
}
