/*
 * Defines a wait task for the graph-based task system. It consists of an ECS buffer element
 * holding the task's transition, time source, countdown and graph index, and a save-data struct
 * carrying the index and remaining time. An authoring definition and an execution system are both
 * typed on that same element. The definition and the system meet only through the
 * EDBTaskWaitUnscaled type parameter.
 */
using System.Collections.Generic;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    [System.Serializable]
    public struct EDBTaskWaitUnscaled : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public TransitionBlittable TransitionWhenReached;

        public FloatBlittable Time;

        /// <summary>
        /// Countdown state; it is the value that TaskWaitUnscaledSaveData stores under the same
        /// name.
        /// </summary>
        public float RemainingTime;

        [field: SerializeField]
        [CreateProperty] public int DefinitionUID { get; set; }

        /// <summary>
        /// Constant false for every instance rather than stored per element.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty] public int IdxInGraph { get; set; }

        [CreateProperty] public float UpdateTimer { get; set; }
    }

    public struct TaskWaitUnscaledSaveData : ITaskSaveData
    {
        public int _idxInGraph;
        public float RemainingTime;
        /// <summary>
        /// Backed by the public _idxInGraph field, so reading or writing either name touches the
        /// same storage.
        /// </summary>
        public int IdxInGraph { get => _idxInGraph; set => _idxInGraph = value; }
    }

    [System.Serializable]
    public class TaskWaitUnscaledDefinition : TaskDefinition<EDBTaskWaitUnscaled>
    {
        /// <summary>
        /// SerializeReference lets Unity serialize any IFloat implementation here while keeping its
        /// concrete type.
        /// </summary>
        [SerializeReference] public IFloat Time;

        public override void CreateBlittable(ref EDBTaskWaitUnscaled element, GraphDefinition graph)
        {

        }

        protected override void RestoreSaveDataInternal(ref EDBTaskWaitUnscaled element, Graph graph, in ITaskSaveData data, in TaskRestoreParameters parameters)
        {

        }

        protected override ITaskSaveData SaveInternal(in EDBTaskWaitUnscaled element)
        {
            return null;
        }

        public override List<StaticString> GetEvents()
        {
            return null;
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {

        }
    }

    public class ESExecuteTaskWaitUnscaled : ESExecuteTask<EDBTaskWaitUnscaled>
    {
        protected override void UpdateAll()
        {
        }

        private static void Start(ref EDBTaskWaitUnscaled task, ref DynamicBuffer<EDBFloat> floats, ref EDBControlTask control)
        {
        }

        private static void Tick(ref EDBTaskWaitUnscaled task, float deltaTime,
            ref TransitionBlittable transition, ref EDBControlTask control)
        {
        }
    }
}
