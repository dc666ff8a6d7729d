/*
 * Runs the tasks that wait for an academic-year-start game event. The event listener calls the
 * base Trigger. On each update, UpdateAll ticks the task elements of every running graph and
 * writes the resulting transition onto each task's control entry. Each task is read into a local
 * copy and ticked together with its control. Both are written back to their buffers before the
 * transition is applied.
 */
using JALTETOR.CampusEvents;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    public partial class ESExecuteTaskGameEvent_AcademicYearStart : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_AcademicYearStart, TaskGameEvent_AcademicYearStart>
    {
        protected override void UpdateAll()
        {
            // WithoutBurst with Run executes the lambda on the main thread, so it can call the
            // instance Tick, which sets the system's DefinitionUID.
            Entities.WithoutBurst().ForEach((Entity graphEntity, ref ECGraph graph,
                    ref DynamicBuffer<EDBControlTask> taskControls, ref DynamicBuffer<EDBTaskGameEvent_AcademicYearStart> tasks) =>
            {
                if (!graph.IsRunning)
                    return;

                for (int i = 0; i < tasks.Length; i++)
                {
                    var task = tasks[i];
                    // A task's control entry sits at its IdxInGraph in the control buffer, not at
                    // the loop index.
                    var control = taskControls[task.IdxInGraph];

                    // KeepRunningIfComplete is always false for this element, so a task whose
                    // control is Complete is never ticked again.
                    if (Complete(control.State) && !task.KeepRunningIfComplete)
                    {
                        continue;
                    }

                    TransitionBlittable transition = default;
                    Tick(graphEntity, ref task, ref control, ref transition);
                    // Buffer reads are copies, so the ticked task and control must be stored back
                    // or the tick's changes are lost.
                    tasks[i] = task;
                    taskControls[task.IdxInGraph] = control;

                    // While the graph resets, the ticked state is kept but no transition is
                    // applied.
                    if (graph.IsResettingMode)
                        continue;
                    control = taskControls[task.IdxInGraph];
                    UpdateTask(ref control, transition);
                    taskControls[task.IdxInGraph] = control;
                }
            }).Run();
        }

        protected override void RegisterEvents(GameEvents gameEvents)
        {
            gameEvents.AddListener<AcademicYearStart>(OnAcademicYearStart);
        }

        protected override void UnregisterEvents(GameEvents gameEvents)
        {
            gameEvents.RemoveListener<AcademicYearStart>(OnAcademicYearStart);
        }

        private void OnAcademicYearStart(AcademicYearStart e)
        {
            // Only the first event has any effect, since Trigger sets _hasTriggered.
            Trigger();
        }
    }
}
