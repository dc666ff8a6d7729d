/*
 * Defines a graph task that fires once the campus timeline reaches a configured year, month and
 * period. The authoring class resolves its three settings into the buffer element. The system
 * takes no per-frame action. It listens for timeline update events, stores the new date in fields
 * and then scans every graph's task buffer. Tasks whose date is at or before the current date fire
 * their transition once, are marked Triggered and have their countdown advanced. Start resets a
 * task's control record only on its first call.
 */
using System;
using System.Runtime.InteropServices;
using BELLENO.Core.GOOSE;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Profiling;
using Unity.Properties;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskGameEvent_Timeline : IEDBTaskGameEvent_Base, IBufferElementData
    {
        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty]
        [MarkdownTooltip("The index of this task in the graph's task list")]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        [MarkdownTooltip("This is the time the task has remaining to do its thing\nx < -1: Don't update the timer (resets to x every time it's started)\n-1 <= x <= 0: Update the timer (Resets to 0 every time it's started)\nx > 0: Countdown which ends the task on completion")]
        public float UpdateTimer { get; set; }

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        public bool Triggered { get; set; }

        [field: SerializeField]
        public TransitionBlittable TransitionWhenTrue { get; set; }

        /// <summary>
        /// The target date, filled in by CreateBlittable. It is compared year first, then month,
        /// then period.
        /// </summary>
        public int Period;
        public int Month;
        public int Year;
    }

    [Serializable]
    public class TaskGameEvent_Timeline : TaskGameEvent_Base<EDBTaskGameEvent_Timeline>
    {
        [SerializeReference, MarkdownTooltip("The period for which to listen to")]
        public StaticInt Period = new(new ValueBox<int>(-1, 0, 12));

        [SerializeReference, MarkdownTooltip("The month to listen to")]
        public StaticInt Month = new(new ValueBox<int>(-1, 0, 12));
        
        [SerializeReference, MarkdownTooltip("The year to listen to")]
        public StaticInt Year = new(new ValueBox<int>(-1, 0, 12));

        public override void CreateBlittable(ref EDBTaskGameEvent_Timeline element, GraphDefinition graph)
        {
            // Each setting is resolved to a plain int here, so the runtime system reads fixed
            // numbers and not the authoring objects.
            element.Period = Period.Evaluate(graph.Context.Document);
            element.Month = Month.Evaluate(graph.Context.Document);
            element.Year = Year.Evaluate(graph.Context.Document);
        }

        protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
        {
        }
    }

    public partial class ESExecuteTaskGameEvent_Timeline : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_Timeline, TaskGameEvent_Timeline>
    {
        // Contexts
        int _period;
        int _month;
        int _year;

        private EntityQuery _timeTaskQuery;

        private ProfilerMarker _profilerMarker;

        /// <summary>
        /// The real work happens in OnTimelineUpdate. The profiler marker is created lazily the
        /// first time a matching graph exists, detected by its null handle.
        /// </summary>
        protected override void UpdateAll()
        {
            UpdateRuntimeQuery();
            if (_runtimeQuery.IsEmptyIgnoreFilter) return;

            if (_profilerMarker.Handle == IntPtr.Zero)
                _profilerMarker = new ProfilerMarker(GetType().Name);

            using var _ = _profilerMarker.Auto();
        }

        protected void Start(Entity graphEntity, [In] ref EDBTaskGameEvent_Timeline task, ref EDBControlTask control)
        {
            // A second call on a running task returns here, so its timer and elapsed time are not
            // reset.
            if (control.HasStarted) return;

            control.HasStarted = true;
            control.HasFinished = false;
            control.Result = StateResult.None;

            control.TimePassed = 0;
            // The control record's timer is seeded from the task's authored value, following the
            // ranges in the tooltip.
            control.UpdateTimer = task.UpdateTimer;
        }

        protected override void RegisterEvents(GameEvents gameEvents)
        {
            gameEvents.AddListener<CampusEvents.TimelineUpdate>(OnTimelineUpdate);
        }

        protected override void UnregisterEvents(GameEvents gameEvents)
        {
            gameEvents.RemoveListener<CampusEvents.TimelineUpdate>(OnTimelineUpdate);
        }
        
        private void OnTimelineUpdate(CampusEvents.TimelineUpdate e)
        {
            // These are kept in fields so the ForEach lambda compares against the date from this
            // event.
            _period = e.Period;
            _month = e.Month;
            _year = e.Year;

            // So we have a timeline change event we need to handle, since we can't iterate.
            taskControlLookup.Update(this);
            taskLookup.Update(this);

            Entities.WithoutBurst().ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBTaskGameEvent_Timeline> tasks, ref DynamicBuffer<EDBControlTask> taskControls) =>
            {
                // Create a list of indices that need to be updated (want to make sure we only find stuff once!)
                var indicesToUpdate = new NativeHashSet<int>(tasks.Length, Allocator.TempJob);
                // Create a dict that says when an idx needs to transition to true or false
                var toTransition = new NativeHashMap<int, TransitionBlittable>(tasks.Length, Allocator.TempJob);
              
                // Go over tasks
                for (int taskIdx = 0; taskIdx < tasks.Length; taskIdx++)
                {
                    var task = tasks[taskIdx];
                    // Controls are indexed by IdxInGraph and not taskIdx, because the control
                    // buffer covers every task in the graph.
                    var taskControl = taskControls[task.IdxInGraph];

                    // Take a task set to year 2, month 3, period 1. An event of 2,3,2 matches the
                    // third clause and fires. An event of 2,2,5 fails every clause. An event of
                    // 3,0,0 matches the first clause.
                    if (task.Year < _year ||
                        task.Year == _year && task.Month < _month ||
                        task.Year == _year && task.Month == _month && task.Period <= _period)
                    {
                        indicesToUpdate.Add(task.IdxInGraph); // Timer needs to be updated eventually!
                        // Tasks already marked Triggered are still added for timer updates but
                        // never re-fire their transition. TryAdd keeps the first entry if two
                        // tasks share an index.
                        if (!taskControl.Triggered)
                            toTransition.TryAdd(task.IdxInGraph, task.TransitionWhenTrue); // This task needs a trigger
                    }
                }

                // Transitions are fired after the scan and before Triggered is set. This way each
                // index fires at most once per event.
                foreach (var kvp in toTransition)
                {
                    graph.TriggerTransition(kvp.Key, kvp.Value);
                }

                foreach (var idx in indicesToUpdate)
                {
                    var control = taskControls[idx];
                    control.Triggered = true; // Fixes the task control to say it's ready to go.

                    // Only positive timers count down, and they are clamped at zero. For example,
                    // 0.5 with a DeltaTime of 0.8 becomes 0, while TimePassed grows by 0.8. The
                    // step runs once per timeline event, not once per frame.
                    if (control.UpdateTimer > 0)
                    {
                        control.UpdateTimer -= DeltaTime;
                        if (control.UpdateTimer < 0)
                            control.UpdateTimer = 0;
                        control.TimePassed += DeltaTime;
                    }
                    taskControls[idx] = control;
                }

                // The temporary collections are created and disposed per graph, inside the lambda.
                indicesToUpdate.Dispose();
                toTransition.Dispose();

                taskLookup.SetComponentEnabled(graphEntity, false);
            }).Run();
        }
    }
}
