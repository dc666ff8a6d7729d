/*
 * Buffer element holding the runtime data of one "get action info" task. It carries the definition
 * and graph indices, two blittable entity targets and an update timer.
 */
using System;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using BELLENO.Core.GOOSE;
using JALTETOR;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskGetActionInfo : ITaskComponent, IBufferElementData, BELLENO.Core.Entities.IComponentTimer
    {
        /// <summary>
        /// The field: target puts SerializeField on the property's backing field so Unity
        /// serializes it, and CreateProperty exposes it to Unity.Properties.
        /// </summary>
        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }
        /// <summary>
        /// Expression-bodied constant, so it takes no storage and cannot vary per element.
        /// </summary>
        public bool KeepRunningIfComplete => false;
        /// <summary>
        /// Plain fields rather than properties, matching the definition's StoreRoomTo and
        /// StoreItemTo.
        /// </summary>
        public EntityBlittable StoreRoomTo;
        public EntityBlittable StoreItemTo;
        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
