/*
 * Each update, without Burst, every graph entity with count-interactors tasks has only its first
 * task and first control ticked. A tick repeats the task's interaction through the interactor
 * system and records a run; when runs reach the tick count, the graph transitions with a true
 * result.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;
using BELLENO.Core.Entities;

namespace JALTETOR
{
    public class ESExecuteTaskCountInteractors : ESExecuteTask<EDBTaskCountInteractors>, ISystemPauseWithGame
    {
        private EntityQuery _dependencies;
        private ProfilerMarker _profilerMarker;

        protected override void UpdateAll()
        {
            base.Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskCountInteractors> tasks) =>
            {
                // The transition is copied out so Tick can take it by ref; without the write-back
                // below, any transition set in Tick would be lost.
                TransitionBlittable transition = graph.Transition;
                ESExecuteTaskCountInteractors.Tick(graphEntity, tasks[0], ref taskControls.ElementAt(0), ref transition);
                graph.Transition = transition;
            }).WithoutBurst().Run();
        }

        private static void Tick(Entity graphEntity, in EDBTaskCountInteractors task, ref EDBControlTask control, ref TransitionBlittable transition)
        {
            // A task whose runs already match its ticks is finished, so it does not repeat the
            // interaction.
            if (control.Ticked == control.TimesRan)
            {
                return;
            }

            EntityHelper.GetSystem<SCoreECSInteractor>().RepeatInteract(task.InteractsUID);
            control.IncreaseTimesRan(1);
            if (control.TimesRan == control.Ticked)
            {
                transition.TransitionToDefault(graphEntity, result: true);
            }
        }
    }
}
