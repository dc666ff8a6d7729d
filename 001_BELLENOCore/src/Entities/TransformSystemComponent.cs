using Unity.Entities;
using UnityEngine;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// Where the transform system keeps an entity in the world; ValueRO reads it.
    /// </summary>
    public struct TransformSystemComponent : IComponentData
    {
        public Vector3 Position;

        public TransformSystemComponent ValueRO => this;
    }
}
