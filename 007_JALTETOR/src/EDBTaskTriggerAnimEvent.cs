/*
 * Defines a graph task buffer element, its authoring definition and the system that starts it. The
 * definition checks its target and its optional static values, and it resolves the target when the
 * element is baked. The system walks each graph entity's task buffer alongside its control buffer.
 * It marks every task in the graph's current range as started the first time that task is seen.
 * The element reports KeepRunningIfComplete as true.
 */
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;
using Unity.Properties;

namespace JALTETOR
{
    /// <summary>
    /// Task event component for <see cref="ESExecuteTaskTriggerAnimEvent"/>
    /// </summary>
    [System.Serializable]
    public struct EDBTaskTriggerAnimEvent : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public SNodeSearch      Target;

        /// <inheritdoc />
        [field: UnityEngine.SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }
        /// <inheritdoc />
        public bool KeepRunningIfComplete => true;

        /// <inheritdoc />
        [field: UnityEngine.SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        /// <inheritdoc />
        [CreateProperty]
        public float UpdateTimer { get; set; }
    }

    /// <summary>
    /// Task event is called on for <see cref="ESExecuteTaskTriggerAnimEvent"/> 
    /// </summary>
    [System.Serializable]
    public class TaskTriggerAnimEventDefinition : TaskDefinition<EDBTaskTriggerAnimEvent>
    {
        public NodeSearch               Target;

        [UnityEngine.SerializeReference]
        public StaticString             Function;
        [UnityEngine.SerializeReference]
        public StaticInt                Int;
        [UnityEngine.SerializeReference]
        public StaticFloat              Float;
        [UnityEngine.SerializeReference]
        public StaticString             String;
        [UnityEngine.SerializeReference]
        public UnityEngine.Object       Object;

        public override void        CreateBlittable(
            ref EDBTaskTriggerAnimEvent   element,
            GraphDefinition               graph)
        {
            // NodeSearch is converted, not child nodes
            var _ = GetChildNodeId(Target);
        }

        protected override void     ValidateDataInternal(
            GraphDefinition           context,
            StateDefinition           state,
            bool                      withRuntimeLog)
        {
            // Target is the only required field. Each of the five optional values below is checked
            // only when it is assigned, because each condition is just that field being non-null.
            ValidateChildNodeNotNull( Target, "Target");
            ValidateStaticDataNotNullIf( Function != null, Function, "Function");
            ValidateStaticDataNotNullIf( Int != null, Int, "Int");
            ValidateStaticDataNotNullIf( Float != null, Float, "Float");
            ValidateStaticDataNotNullIf( String != null, String, "String");
            ValidateDataNotNullIf( Object != null, Object, "Object");
        }
    }

    public partial class ESExecuteTaskTriggerAnimEvent : ESExecuteTask<EDBTaskTriggerAnimEvent>, ISystemPauseWithGame
    {
        private ProfilerMarker _profilerMarker;

        /// <inheritdoc />
        protected override void UpdateAll()
        {
            // Runs synchronously on the main thread, without Burst compilation.
            Entities
                .ForEach((
                    Entity                                      graphEntity,
                    ref ECGraph                                 graph,
                    ref DynamicBuffer<EDBControlTask>           taskControls,
                    in DynamicBuffer<EDBTaskTriggerAnimEvent>   tasks) =>
                {
                    // Only tasks in the half-open range from taskFrom up to, but not including,
                    // taskTo belong to this graph's current run. The same index t addresses both
                    // buffers, so the control buffer must line up entry for entry with the task
                    // buffer.
                    var (taskFrom, taskTo) = GetTaskStartEnd(in graph, in graphEntity, in tasks);

                    for (var t = taskFrom
                        ; t < taskTo
                        ; ++t)
                    {
                        ref var task    =
                            ref tasks
                                .ElementAt(t);
                        ref var control =
                            ref taskControls
                                .ElementAt(t);

                        using (_profilerMarker.Auto())
                        {
                            // Starting happens once per task. After Start sets HasStarted, later
                            // updates skip the task, and this system does nothing more with it.
                            if(!control.HasStarted)
                            {
                                Start(graphEntity, in task, ref control);
                            }
                        }
                    }
                })
                .WithoutBurst()
                .Run();
        }

        private static void Start(Entity graphEntity, in EDBTaskTriggerAnimEvent task, ref EDBControlTask control)
        {
            // The debug stop hook and the log entry run before the flag is set, so both see the
            // control in its not-yet-started state.
            GOOSEDebugStops.OnTaskStart(task, graphEntity);
            GOOSEDebugOutput.LogTaskStart<EDBTaskTriggerAnimEvent>(in control);

            control.HasStarted = true;
        }
    }
}
