/*
 * Buffer element that carries one god-ray task's settings into ECS.
 * TaskEnableGodRay.CreateBlittable fills Mode, RayScalar and only the target fields that match
 * Mode, so the other target fields keep whatever the element already held.
 */
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [System.Serializable]
    public struct EDBTaskEnableGodRay : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public TaskEnableGodRay.TargetMode Mode;
        public float RayScalar;
        public EntityBlittable TargetCharacter;
        public EntityBlittable TargetItem;
        public int TargetRoomDefinition;

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }

        /// <summary>
        /// This field is a long while the authoring field is an int, so the copy widens the value.
        /// </summary>
        public long TargetItemDefinition;
        public int TargetItemRoomDefinition;
        /// <summary>
        /// Fixed at false for this task type.
        /// </summary>
        public bool KeepRunningIfComplete
        {
            get
            {
                return false;
            }
        }
    }
}
