using System;
using Unity.Entities;
using Unity.Mathematics;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A float3 input the graph reads from its transform, by name hash.
    /// </summary>
    [Serializable]
    public struct TransformVector3Input : IBufferElementData
    {
        public int NameHash;
        public float3 Value;
    }
}
