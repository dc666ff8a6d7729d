using System;
using Unity.Entities;
using Unity.Mathematics;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A quaternion input the graph reads from its transform, by name hash.
    /// </summary>
    [Serializable]
    public struct TransformQuaternionInput : IBufferElementData
    {
        public int NameHash;
        public quaternion Value;
    }
}
