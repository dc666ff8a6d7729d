/*
 * Pairs a serializable task definition, which holds a hub sub-menu value and an enabled flag, with
 * a buffer element struct that carries the definition's UID, its index in the graph and an update
 * timer. An executor class is typed on that element.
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
    public class TaskHubMenuState : TaskDefinition<EDBTaskHubMenuState>
    {
        public HubMenuUI.ESubMenu SubMenu;
        public bool IsEnabled;

        public override void CreateBlittable(ref EDBTaskHubMenuState element, GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }

    [Serializable]
    public struct EDBTaskHubMenuState : ITaskComponent, IBufferElementData, IComponentTimer
    {
        /// <summary>
        /// The field: target puts SerializeField on the auto-property's backing field, so Unity
        /// serializes its value.
        /// </summary>
        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }
        /// <summary>
        /// Returns default, so this is always false.
        /// </summary>
        public bool KeepRunningIfComplete => default;

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }
    }

    public class ESExecuteHubMenuState : ESExecuteTask<EDBTaskHubMenuState>
    {
        private static void Start(Entity graphEntity, in EDBTaskHubMenuState task, ref EDBControlTask control)
        {
        }
        protected override void UpdateAll()
        {
        }
    }
}
