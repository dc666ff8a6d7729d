/*
 * Defines the per-entity buffer element for a task that holds a minimum time, a maximum time, a
 * remaining time and a transition, along with the authoring definition that builds it.
 * CreateBlittable turns each authored IFloat into a FloatBlittable. That FloatBlittable carries
 * either the number itself or an index into a buffer. SaveInternal copies the timers and those
 * indices into a TaskRandomWaitSave, and RestoreSaveDataInternal reads them back from one.
 */
using System;
using System.Collections.Generic;
using Unity.Entities;
using Unity.Entities.Exposed;
using Unity.Mathematics;
using Unity.Properties;
using UnityEngine;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskRandomWait : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [CreateProperty]
        [field: SerializeField]
        public int DefinitionUID { get; set; }

        public bool KeepRunningIfComplete => true;

        [CreateProperty]
        [field: SerializeField]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }

        public TransitionBlittable TransitionWhenReached;

        public FloatBlittable MinTime;

        public FloatBlittable MaxTime;

        /// <summary>
        /// CreateBlittable never sets this. It is only carried through save and restore, alongside
        /// UpdateTimer.
        /// </summary>
        public float RemainingTime;
    }

    [Serializable]
    public class TaskRandomWaitDefinition : TaskDefinition<EDBTaskRandomWait>
    {
        public override void CreateBlittable(ref EDBTaskRandomWait element, GraphDefinition graph)
        {
            // The values are resolved against the graph only to pick a form. A number is stored
            // from the authored IFloat, and anything else is stored as its buffer index.
            var value = MinTime.GetValue(graph);
            var value2 = MaxTime.GetValue(graph);
            if (value.IsNumber)
            {
                element.MinTime = new FloatBlittable(MinTime);
            }
            else
            {
                element.MinTime = new FloatBlittable(value.IndexInBuffer);
            }
            if (value2.IsNumber)
            {
                element.MaxTime = new FloatBlittable(MaxTime);
                // Returning here means the buffer-index form below is written only when MaxTime is
                // not a number.
                return;
            }
            element.MaxTime = new FloatBlittable(value2.IndexInBuffer);
        }

        protected override void RestoreSaveDataInternal(ref EDBTaskRandomWait element, Graph graph, in ITaskSaveData data, in TaskRestoreParameters parameters)
        {
            element.DefinitionUID = parameters.TaskDefUID;
            element.UpdateTimer = ((TaskRandomWaitSave)data).UpdateTimer;
            element.RemainingTime = ((TaskRandomWaitSave)data).RemainingTime;
            // Indices are rewritten only for dynamic values. A constant keeps what CreateBlittable
            // stored, and with RestoreMode.None both values keep their current indices.
            if (parameters.Restore != RestoreMode.None && element.MinTime.IsDynamic)
            {
                element.MinTime.IndexInBuffer = ((TaskRandomWaitSave)data).MinTime;
            }
            if (parameters.Restore != RestoreMode.None && element.MaxTime.IsDynamic)
            {
                element.MaxTime.IndexInBuffer = ((TaskRandomWaitSave)data).MaxTime;
            }
        }

        protected override ITaskSaveData SaveInternal(in EDBTaskRandomWait element)
        {
            TaskRandomWaitSave taskRandomWaitSave = default;
            taskRandomWaitSave.UpdateTimer = element.UpdateTimer;
            taskRandomWaitSave.RemainingTime = element.RemainingTime;
            // The index is saved even for constant values. Restore ignores it unless the value is
            // dynamic.
            taskRandomWaitSave.MinTime = element.MinTime.IndexInBuffer;
            taskRandomWaitSave.MaxTime = element.MaxTime.IndexInBuffer;
            return taskRandomWaitSave;
        }

        public override List<StaticString> GetEvents()
        {
            // The base events come first, followed by the MinTime, MaxTime and transition events,
            // in that order.
            List<StaticString> list = new List<StaticString>(base.GetEvents());
            list.Add(MinTime.Event);
            list.Add(MaxTime.Event);
            list.Add(TransitionWhenReached.Event);
            return list;
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // Only the two times are validated here. The transition event is not checked.
            MinTime.Validate(context, "reference", withRuntimeLog);
            MaxTime.Validate(context, "reference", withRuntimeLog);
        }

        [SerializeReference]
        public IFloat MinTime;

        [SerializeReference]
        public IFloat MaxTime;

        /// <summary>
        /// The transition taken once the wait is over, named by the event that raises it.
        /// </summary>
        public EventTransition TransitionWhenReached = new EventTransition();

        [Serializable]
        public class EventTransition
        {
            [SerializeReference]
            public StaticString Event;
        }
    }
}
