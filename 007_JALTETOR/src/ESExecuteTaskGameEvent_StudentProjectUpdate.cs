/*
 * Advances student-project-update tasks only when an Update event arrives, not every frame. Each
 * event's reported stages are loaded into _completed, every graph's task buffer is ticked against
 * that list and its transitions are updated, and then the list is cleared. Tick only looks for a
 * ready task's current stage in _completed, so the list must be filled before the ForEach runs and
 * cleared after it.
 */
using System.Collections.Generic;
using JALTETOR.CampusEvents;
using JALTETOR.CampusEvents.StudentProject;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR
{
    public partial class ESExecuteTaskGameEvent_StudentProjectUpdate :
    ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_StudentProjectUpdate, TaskGameEvent_StudentProjectUpdate>
    {
        internal struct StageInfo
        {
            public int Stage;
            public StudentProjectDefinition Definition;
        }

        /// <summary>
        /// Stages reported by the event being handled; filled and cleared within one
        /// OnStudentProjectUpdate call.
        /// </summary>
        private List<StageInfo> _completed;
        private List<StageInfo> _completedThisFrame;
        private ProfilerMarker _updateAllMarker;

        protected override void OnCreate()
        {
            this._completed = new List<StageInfo>();
            this._completedThisFrame = new List<StageInfo>();
            this._updateAllMarker = new ProfilerMarker("ESExecuteTaskGameEvent_StudentProjectUpdate.UpdateAll");
            // With the system disabled, the base system does not update it on its own, so tasks
            // advance only inside OnStudentProjectUpdate.
            base.Enabled = false;
        }

        protected override void RegisterEvents(GameEvents gameEvents)
        {
            gameEvents.AddListener<Update>(this.OnStudentProjectUpdate);
        }

        protected override void UnregisterEvents(GameEvents gameEvents)
        {
            gameEvents.RemoveListener<Update>(this.OnStudentProjectUpdate);
        }

        /// <summary>
        /// A ready task completes when ShouldTriggerCurrent matches it against _completed, and a
        /// task in the Completed state keeps reporting Completed. Any other state leaves the status
        /// untouched.
        /// </summary>
        protected override void Tick(Entity graphEntity, ref EDBTaskGameEvent_StudentProjectUpdate task, ref EDBControlTask control, ref TransitionBlittable transition)
        {
            switch (task.State)
            {
                case TaskState.Ready:
                    // Tick reads _completed, which the handler fills before it ticks the tasks.
                    if (task.ShouldTriggerCurrent(this._completed))
                    {
                        control.Status = (byte)ETaskStatus.Completed;
                    }
                    break;
                case TaskState.Completed:
                    control.Status = (byte)ETaskStatus.Completed;
                    break;
            }
        }

        protected override void UpdateAll()
        {
            using (this._updateAllMarker.Auto())
            {
                base.UpdateAll();
            }
        }

        private void OnStudentProjectUpdate(JALTETOR.CampusEvents.StudentProject.Update e)
        {
            // Events for a cart with no event graph, or whose graph holds none of these tasks,
            // return before anything is added to _completed.
            if (!ECGraph.TryGetGraph(base.EntityManager, e.CartEntity, out var eventGraphEntity, out _))
            {
                return;
            }
            DynamicBuffer<EDBTaskGameEvent_StudentProjectUpdate> buffer = base.EntityManager.GetBuffer<EDBTaskGameEvent_StudentProjectUpdate>(eventGraphEntity);
            if (buffer.Length == 0)
            {
                return;
            }
            // Stages and StageDefinitions are read at the same index, so entry i of each describes
            // one stage.
            for (int i = 0; i < e.Stages.Length; i++)
            {
                StageInfo item = new StageInfo
                {
                    Stage = e.Stages[i],
                    Definition = e.StageDefinitions[i]
                };
                _completed.Add(item);
            }
            // The lambda runs on the main thread without Burst because it reads a managed list and
            // calls instance methods. It visits every entity with these buffers, not just the
            // cart's graph.
            Entities
                .WithoutBurst()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBTaskGameEvent_StudentProjectUpdate> tasks, ref DynamicBuffer<EDBControlTask> taskControls) =>
                {
                    for (int i = 0; i < tasks.Length; i++)
                    {
                        EDBTaskGameEvent_StudentProjectUpdate task = tasks[i];
                        EDBControlTask control = taskControls[i];
                        if (control.Status == (byte)ETaskStatus.Completed)
                        {
                            continue;
                        }
                        TransitionBlittable transition = default(TransitionBlittable);
                        _ = OverrideTransitionIfNeeded(ref control, ref transition);
                        Tick(graphEntity, ref task, ref control, ref transition);
                        // Tasks that don't keep running after completion also have their control
                        // state moved to Completed.
                        if (!control.KeepRunningIfComplete && control.Status == (byte)ETaskStatus.Completed)
                        {
                            control.State = (ETaskControlState)TaskState.Completed;
                        }
                        // Task and control are struct copies, so without this write-back their
                        // changes would be lost.
                        tasks[i] = task;
                        taskControls[i] = control;
                    }
                    graph.UpdateTransitions(graphEntity, this.m_graphEntityBuffers, this.m_triggerEntityBuffers, this.m_triggerEntityPropertiesLookup);
                })
                .Run();
            // Clearing here keeps one event's stages out of the next event's checks.
            _completed.Clear();
            _completedThisFrame.Clear();
        }
    }
}
