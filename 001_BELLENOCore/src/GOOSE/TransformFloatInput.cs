using System;
using Unity.Entities;
using Unity.Mathematics;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A float input the graph reads from its transform, by name hash.
    /// </summary>
    [Serializable]
    public struct TransformFloatInput : IBufferElementData
    {
        public int NameHash;
        public float Value;
    }
}
