using Unity.Entities;
using Unity.Properties;
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskMonitorUpgradeItem : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// False, so the task stops once it completes rather than being updated again.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        /// <summary>
        /// Not marked SerializeField, so only DefinitionUID and IdxInGraph are saved with the
        /// element.
        /// </summary>
        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
