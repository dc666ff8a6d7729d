/*
 * Buffer element that TaskSetHUDElementVisibility names as its TaskDefinition type. Each entity
 * can hold several of these through a Unity dynamic buffer, and each element stores a definition
 * UID, a graph index and a timer.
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
    public struct EDBTaskSetHUDElementVisibility : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [CreateProperty]
        [field: SerializeField]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// The getter returns default(bool), so this is always false.
        /// </summary>
        public bool KeepRunningIfComplete
        {
            get
            {
                return default(bool);
            }
        }

        [CreateProperty]
        [field: SerializeField]
        public int IdxInGraph { get; set; }

        /// <summary>
        /// Unlike the two ints, this has no SerializeField on its backing field, so Unity
        /// serialization does not save it.
        /// </summary>
        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
