/*
 * Buffer element that TaskSetJobFailed names as its TaskDefinition type. It has the same layout as
 * the HUD visibility element: a definition UID, a graph index and an update timer.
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
    public struct EDBTaskSetJobFailed : ITaskComponent, IBufferElementData, IComponentTimer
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
        /// Its backing field is not marked SerializeField, so Unity does not serialize this timer.
        /// </summary>
        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
