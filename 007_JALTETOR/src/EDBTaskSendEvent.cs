/*
 * Buffer element for one send-event task per graph, holding the node search that picks recipients,
 * the event hash, the priority flag, the index of its control entry in the graph's EDBControlTask
 * buffer, and a timer.
 */
using System;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using JALTETOR;
using Unity.Collections;
using Unity.Mathematics;
namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskSendEvent : ITaskComponent, IBufferElementData, BELLENO.Core.Entities.IComponentTimer
    {
        public BELLENO.Core.GOOSE.SNodeSearch Search;

        public int EventHash;

        public bool HighPriority;

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// A high-priority task reports that it keeps running once complete, and ReadyCheck in the
        /// executing system receives this value.
        /// </summary>
        public bool KeepRunningIfComplete
        {
            get
            {
                return HighPriority;
            }
        }

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
