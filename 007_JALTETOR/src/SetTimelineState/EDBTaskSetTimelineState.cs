/*
 * Holds the runtime data of one set-timeline-state task as a buffer element: its definition id,
 * graph position and update timer.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR.SetTimelineState
{
    [Serializable]
    public struct EDBTaskSetTimelineState : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }
        /// <summary>
        /// Fixed at false, so a completed task of this kind is not kept running.
        /// </summary>
        public bool KeepRunningIfComplete => false;
        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }
        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
