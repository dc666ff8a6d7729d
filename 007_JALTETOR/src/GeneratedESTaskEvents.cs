/*
 * Defines graph tasks that wait on game events, two kinds here: hire completed and landscape brush
 * cancelled. Each kind pairs a serializable authoring class deriving from TaskGameEvent_Base with
 * a struct holding per-task data such as graph index, timer, definition id, triggered flag and the
 * transition to take when true. The hire-completed kind also has an execution class typed on both
 * its struct and its authoring class, with hooks to register and unregister on a GameEvents
 * instance, to start, and to tick with the control task and transition.
 */
using System;
using Unity.Burst;
using Unity.Entities;
using Unity.Collections;
using Unity.Entities.LowLevel.Unsafe;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Scripting;
using Unity.Jobs.LowLevel.Unsafe;
using Unity.Profiling;
using Unity.Burst.Intrinsics;
using Unity.Properties;

// ECS-generated event code.
namespace JALTETOR
{
    #region TaskGameEvent_HireCompleted
    [Serializable]
    public class TaskGameEvent_HireCompleted : TaskGameEvent_Base<EDBTaskGameEvent_HireCompleted>
    {
        /// <summary>
        /// Staff type chosen on the authoring asset; the execution class keeps its own field of the
        /// same enum type.
        /// </summary>
        public JALTETOR.EStaffType StaffType;

        protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
        {
        }
    }

    [Serializable]
    public struct EDBTaskGameEvent_HireCompleted : IEDBTaskGameEvent_Base
    {
        /// <summary>
        /// Get-only auto-property with no initializer and no constructor in this struct, so it
        /// always reads as the default, false.
        /// </summary>
        public bool KeepRunningIfComplete { get; }

        [SerializeField]
        int m_IdxInGraph;
        /// <summary>
        /// CreateProperty exposes the value to Unity.Properties property bags; Triggered and
        /// TransitionWhenTrue lack it and are not exposed that way.
        /// </summary>
        [CreateProperty]
        public int IdxInGraph { get => m_IdxInGraph; set => m_IdxInGraph = value; }

        /// <summary>
        /// Without SerializeField this private field is not saved by Unity serialization, so it
        /// only lives at runtime.
        /// </summary>
        float m_UpdateTimer;
        [CreateProperty]
        public float UpdateTimer { get => m_UpdateTimer; set => m_UpdateTimer = value; }

        [SerializeField]
        int m_DefinitionUID;
        [CreateProperty]
        public int DefinitionUID { get => m_DefinitionUID; set => m_DefinitionUID = value; }

        /// <summary>
        /// Not serialized either, so a loaded struct always starts untriggered.
        /// </summary>
        bool m_Triggered;
        public bool Triggered { get => m_Triggered; set => m_Triggered = value; }

        [SerializeField]
        BELLENO.Core.GOOSE.TransitionBlittable m_TransitionWhenTrue;
        public BELLENO.Core.GOOSE.TransitionBlittable TransitionWhenTrue { get => m_TransitionWhenTrue; set => m_TransitionWhenTrue = value; }
    }

    /// <summary>
    /// The generic arguments tie this execution class to the struct above and to the authoring
    /// class that carries StaffType.
    /// </summary>
    public class ESExecuteTaskGameEvent_HireCompleted : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_HireCompleted, TaskGameEvent_HireCompleted>
    {
        private ProfilerMarker _ProfilerMarker_Execute;
        private JALTETOR.EStaffType _staffType;
        /// <summary>
        /// Field for the event handler's state, next to the staff type and profiler marker.
        /// </summary>
        private bool _eventHit;

        protected override void UpdateAll()
        {
        }

        protected void Start(Entity graphEntity, in EDBTaskGameEvent_HireCompleted task, ref BELLENO.Core.GOOSE.EDBControlTask control)
        {
        }

        protected override void Tick(Entity graphEntity, ref EDBTaskGameEvent_HireCompleted task, ref BELLENO.Core.GOOSE.EDBControlTask control, ref BELLENO.Core.GOOSE.TransitionBlittable transition)
        {
        }

        protected override void RegisterEvents(BELLENO.Core.GameEvents gameEvents)
        {
        }

        protected override void UnregisterEvents(BELLENO.Core.GameEvents gameEvents)
        {
        }

        void OnHireCompleted(JALTETOR.CharacterEvents.Staff.HireCompleted e)
        {
        }
    }
    #endregion

    #region TaskGameEvent_LandscapeBrushCancelled
    [Serializable]
    public class TaskGameEvent_LandscapeBrushCancelled : TaskGameEvent_Base<EDBTaskGameEvent_LandscapeBrushCancelled>
    {
        protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
        {
        }
    }

    [Serializable]
    public struct EDBTaskGameEvent_LandscapeBrushCancelled : IEDBTaskGameEvent_Base
    {
        /// <summary>
        /// Same as the hire-completed struct: always false, since nothing assigns it.
        /// </summary>
        public bool KeepRunningIfComplete { get; }

        [SerializeField]
        int m_IdxInGraph;
        [CreateProperty]
        public int IdxInGraph { get => m_IdxInGraph; set => m_IdxInGraph = value; }

        /// <summary>
        /// Not serialized, so it starts at zero.
        /// </summary>
        float m_UpdateTimer;
        [CreateProperty]
        public float UpdateTimer { get => m_UpdateTimer; set => m_UpdateTimer = value; }

        [SerializeField]
        int m_DefinitionUID;
        [CreateProperty]
        public int DefinitionUID { get => m_DefinitionUID; set => m_DefinitionUID = value; }

        bool m_Triggered;
        public bool Triggered { get => m_Triggered; set => m_Triggered = value; }

        [SerializeField]
        BELLENO.Core.GOOSE.TransitionBlittable m_TransitionWhenTrue;
        public BELLENO.Core.GOOSE.TransitionBlittable TransitionWhenTrue { get => m_TransitionWhenTrue; set => m_TransitionWhenTrue = value; }
    }
    #endregion
}
