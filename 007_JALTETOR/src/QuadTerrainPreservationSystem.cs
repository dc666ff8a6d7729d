using System.Collections.Generic;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Keeps the quad terrain meshes of a builder level: the materials it cached and the meshes that
    /// wait to be destroyed.
    /// </summary>
    public class QuadTerrainPreservationSystem
    {
        /// <summary>
        /// A terrain mesh to destroy: the floor area it sits on, where, and its collision id.
        /// </summary>
        public struct DestructionData
        {
            public Entity FloorAreaEntity;
            public Vector3 WorldPosition;
            public int UniqueCollisionID;
        }

        public static List<Material> CachedMaterial { get; } = new List<Material>();

        public static Queue<DestructionData> MeshesToBeDestroyed { get; } = new Queue<DestructionData>();
    }
}
