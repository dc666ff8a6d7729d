/*
 * Buffer element holding one task's definition UID, its index in the graph and an update timer;
 * being a buffer element, an entity can carry several of these at once.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR {
    [Serializable]
    public struct EDBTaskForceJobApplicant : ITaskComponent, IBufferElementData, IComponentTimer {
        /// <summary>
        /// Fixed at false for every element of this type, so completion is never overridden here.
        /// </summary>
        public bool KeepRunningIfComplete {
            get {
                return false;
            }
        }
        [Unity.Properties.CreateProperty]
        [field: SerializeField]
        public int DefinitionUID {
            get;
            set;
        }
        [Unity.Properties.CreateProperty]
        [field: SerializeField]
        public int IdxInGraph {
            get;
            set;
        }
        /// <summary>
        /// No SerializeField targets this backing field, unlike the two properties above, so
        /// Unity's serializer leaves the timer out of saved data.
        /// </summary>
        [Unity.Properties.CreateProperty]
        public float UpdateTimer {
            get;
            set;
        }
    }
}
