/*
 * Buffer element for a particle-aim task that carries the same UID, graph index and timer as the
 * other task elements, plus a target entity.
 */
using Unity.Entities;
using Unity.Properties;
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskSetParticleAim : ITaskComponent, IBufferElementData, IComponentTimer
    {
        /// <summary>
        /// Blittable form of the target, because buffer elements must be unmanaged structs.
        /// </summary>
        public EntityBlittable Target;

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
