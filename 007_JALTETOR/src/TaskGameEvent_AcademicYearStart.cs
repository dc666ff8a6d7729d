/*
 * Defines the academic-year-start task: a definition with no extra validation, plus the buffer
 * element its system ticks. The element holds the index of its control entry in the graph, its
 * definition UID, the Triggered flag, and the transition to take once triggered.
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
    public class TaskGameEvent_AcademicYearStart : TaskGameEvent_Base<EDBTaskGameEvent_AcademicYearStart>
    {
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }

    [Serializable]
    public struct EDBTaskGameEvent_AcademicYearStart : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
    {
        /// <summary>
        /// Constant false, so the system stops ticking this task once its control is Complete.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        /// <summary>
        /// Restoring from save data sets this to -2.
        /// </summary>
        [CreateProperty]
        public float UpdateTimer { get; set; }

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// When true, Tick starts the control and offers TransitionWhenTrue.
        /// </summary>
        public bool Triggered { get; set; }

        [field: SerializeField]
        public TransitionBlittable TransitionWhenTrue { get; set; }
    }
}
