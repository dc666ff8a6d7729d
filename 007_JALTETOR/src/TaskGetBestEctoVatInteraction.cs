/*
 * Defines the per-graph task element, its authoring definition and the system that runs it. The
 * definition bakes itself into the blittable element, carrying the graph ids and a converted
 * interaction output slot, and validation requires it to belong to InteractionRadiusStaticGroup.
 * Each update the system registers its job dependency with the end-of-simulation command buffer
 * system, and its Start step only moves a task seen for the first time into the Starting state.
 */
using System;
using System.Collections.Generic;
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using I2.Loc;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine;
using Unity.Collections.LowLevel.Unsafe;
using UnityEngine.Assertions;
using UnityEngine.Profiling;
using Vector3 = UnityEngine.Vector3;

namespace JALTETOR
{
    [System.Serializable]
    public struct EDBTaskGetBestEctoVatInteraction : ITaskComponent, IBufferElementData, IComponentTimer
    {
        #region DATA
        public EntityBlittable InteractionOut;
        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }
        /// <summary>
        /// Fixed at false for every instance of this element; there is no backing field or setter.
        /// </summary>
        public bool KeepRunningIfComplete { get { return false; } }
        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }
        [CreateProperty]
        public float UpdateTimer { get; set; }
        #endregion DATA
    }

    [Serializable]
    public class TaskGetBestEctoVatInteractionDefinition : TaskDefinition<EDBTaskGetBestEctoVatInteraction>
    {
        public InteractionTag Tags;
        public StaticString Name;

        [SerializeReference] 
        public DynamicEntity_Interaction InteractionOut;

        public override void CreateBlittable(ref EDBTaskGetBestEctoVatInteraction element, GraphDefinition graph)
        {
            // A new element is built rather than patched, so UpdateTimer starts at zero each time
            // the definition is baked.
            element = new EDBTaskGetBestEctoVatInteraction()
            {
                DefinitionUID = DefinitionUID,
                IdxInGraph = IdxInGraph,
                InteractionOut = InteractionOut.CreateBlittable()
            };
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // Validation only checks group membership; the definition's other fields are not
            // inspected here.
            BelongToGroup<InteractionRadiusStaticGroup>(context, false);
        }
    }

    public class ESExecuteTaskGetBestEctoVatInteraction : ESExecuteTask<EDBTaskGetBestEctoVatInteraction>,
        ISystemPauseWithGame
    {
        private static List<InteractionLocator> _pendingLocatorCache;
        private ProfilerMarker _profilerMarker;
        
        protected override void UpdateAll()
        {
            EntityCommandBufferSystem sys = World.GetExistingSystemManaged<EndSimulationEntityCommandBufferSystem>();
            // Registering Dependency makes the end-of-simulation command buffer wait for this
            // system's scheduled jobs before it plays back, so commands recorded by those jobs are
            // not run too early.
            sys.AddJobHandleForProducer(Dependency);
        }
        
        static void Start(Entity graphEntity,
            in ECGraph ecGraph,
            in EDBTaskGetBestEctoVatInteraction task,
            ref EDBControlTask control
        )
        {
            // Only a task whose last state is Undefined is moved to Starting with its error code
            // cleared; any other state falls through and leaves control unchanged.
            if (control.LastState == ETaskControlState.Undefined)
            {
                control.State = ETaskControlState.Starting;
                control.ErrorCode = EDBControlTask.ERROR_NONE;
                return;
            }
        }
    }
}
