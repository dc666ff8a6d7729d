/*
 * Declares the buffer element and the definition for a hub-menu-state-list task. The element has
 * the same fields as the single-state task's element: UID, graph index and timer.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskHubMenuStateList : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }
        /// <summary>
        /// Always false, as in the single-state element.
        /// </summary>
        public bool KeepRunningIfComplete => default;

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }
    }

    [Serializable]
    public class TaskHubMenuStateList : TaskDefinition<EDBTaskHubMenuStateList>
    {
        public List<HubMenuStateEntry> Entries;

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
