using System;
using Unity.Entities;
using Unity.Mathematics;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A int input the graph reads from its transform, by name hash.
    /// </summary>
    [Serializable]
    public struct TransformIntInput : IBufferElementData
    {
        public int NameHash;
        public int Value;
    }
}
