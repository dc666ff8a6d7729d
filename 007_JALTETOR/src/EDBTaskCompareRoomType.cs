/*
 * Per-task buffer element for a room-type comparison, holding the entity whose rooms are checked,
 * the wanted room type and the transitions taken on a match or a miss.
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
    public struct EDBTaskCompareRoomType : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public TransitionBlittable TransitionTrue;
        public TransitionBlittable TransitionFalse;

        public EntityBlittable Target;
        /// <summary>
        /// Kept as an int and cast to HouseRoom by the executing system.
        /// </summary>
        public int RoomType;

        public bool KeepRunningIfComplete => false;

        // IComponentTimer
        [CreateProperty] public float UpdateTimer { get; set; }
        [CreateProperty] [field: SerializeField] public int DefinitionUID { get; set; }
        [CreateProperty] [field: SerializeField] public int IdxInGraph { get; set; }
    }
}
