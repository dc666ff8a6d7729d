/*
 * Defines one system for research-project-started task events and, for a room-create task, a
 * serializable authoring class and its blittable counterpart. The authoring class and the struct
 * are linked by the generic argument of TaskGameEvent_Base, and CreateBlittable is the step that
 * hands the struct to the authoring class.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The generic arguments tie this system to the blittable
    /// EDBTaskGameEvent_ResearchProjectStarted and its authoring type
    /// TaskGameEvent_ResearchProjectStarted.
    /// </summary>
    public class ESExecuteTaskGameEvent_ResearchProjectStarted : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_ResearchProjectStarted, TaskGameEvent_ResearchProjectStarted>
    {
        private EResearchProjectType _researchType;

        protected override void UpdateAll()
        {
        }

        private void Start(
            Entity
                graphEntity,
            in EDBTaskGameEvent_ResearchProjectStarted
                task,
            ref EDBControlTask
                control)
        {
        }

        protected override void RegisterEvents(
            GameEvents
                gameEvents)
        {
        }

        protected override void UnregisterEvents(
            GameEvents
                gameEvents)
        {
        }

        private void OnResearchStarted(
            CampusEvents.Research.Start e)
        {
        }
    }

    [Serializable]
    public class TaskGameEvent_RoomCreate : TaskGameEvent_Base<EDBTaskGameEvent_RoomCreate>
    {
        public int Room;

        /// <summary>
        /// The element is passed by ref, so any write here lands in the caller's buffer element
        /// rather than in a copy.
        /// </summary>
        public override void CreateBlittable(ref EDBTaskGameEvent_RoomCreate element, GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }

    /// <summary>
    /// As an IBufferElementData, each room-create task is stored as one element of a DynamicBuffer
    /// on an entity.
    /// </summary>
    [Serializable]
    public struct EDBTaskGameEvent_RoomCreate : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
    {
        public int Room;

        public bool KeepRunningIfComplete
        {
            // default(bool) is false, so this getter always returns false.
            get
            {
                return default(bool);
            }
        }

        /// <summary>
        /// The field: target puts SerializeField on the compiler-generated backing field, so Unity
        /// serializes it; UpdateTimer and Triggered lack this attribute.
        /// </summary>
        [CreateProperty]
        [field: SerializeField]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }

        [CreateProperty]
        [field: SerializeField]
        public int DefinitionUID { get; set; }

        public bool Triggered { get; set; }

        [field: SerializeField]
        public TransitionBlittable TransitionWhenTrue { get; set; }
    }
}
