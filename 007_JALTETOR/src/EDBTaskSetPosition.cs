/*
 * Buffer element for a set-position task: a target entity, a destination as a position or an
 * entity, graph bookkeeping and a timer.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskSetPosition : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public EntityBlittable Target;

        public Vector3Blittable DestPosition;

        public EntityBlittable DestTarget;

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// Constant false for every element of this type.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        /// <summary>
        /// Unlike the two properties above, it has no backing-field SerializeField, so Unity
        /// serialization skips it.
        /// </summary>
        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
