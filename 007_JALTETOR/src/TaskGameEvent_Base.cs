using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [Serializable]
    public abstract class TaskGameEvent_Base<T> : TaskDefinition<T> where T : struct, IEDBTaskGameEvent_Base
    {
        /// <summary> The event channel the task listens on. </summary>
        public int IDEvent;

        /// <summary> The event channel the task passes the event on to. </summary>
        public int IDEventToForward;

        /// <summary> The runtime element this definition builds. </summary>
        protected ref T Data => ref Blittable;

        /// <summary> The runtime element type this task's game event is read into. </summary>
        protected Type eventType => typeof(T);

        /// <summary> This task's own definition (its DefinitionUID links the runtime element to it). </summary>
        protected TaskGameEvent_Base<T> Definition => this;

        protected void ValidateTransition_Internal(GraphDefinition context, ref TransitionBlittable transition, StateDefinition state, bool withRuntimeLog)
        {
        }

        public override void CreateBlittable(ref T element, GraphDefinition graph)
        {
        }

        /// <summary>
        /// The save data must be a TaskGameEventSaveData, or the cast throws InvalidCastException.
        /// </summary>
        protected override void RestoreSaveDataInternal(ref T element, Graph graph, in ITaskSaveData data, in TaskRestoreParameters parameters)
        {
            var d = (TaskGameEventSaveData)data;
            element.IdxInGraph = d._idxInGraph;
            element.Triggered = d.Triggered;
            // Only the index and Triggered flag are restored; the timer is set to -2 on every
            // load.
            element.UpdateTimer = -2;
        }

        protected override ITaskSaveData SaveInternal(in T element)
        {
            return new TaskGameEventSaveData() { _idxInGraph = element.IdxInGraph, Triggered = element.Triggered };
        }

        public override List<StaticString> GetEvents()
        {
            // Returns null instead of a list, so callers must handle a null result.
            return null;
        }
    }

    public struct TaskGameEventSaveData : ITaskSaveData
    {
        public int _idxInGraph;
        public bool Triggered;

        public int IdxInGraph
        {
            get => _idxInGraph;
            set => _idxInGraph = value;
        }
    }
}
