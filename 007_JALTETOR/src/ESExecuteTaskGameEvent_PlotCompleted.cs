/*
 * Runs plot-completed game-event tasks: the base class's register and unregister hooks add and
 * remove a Built listener, and each update walks the enabled graph entities along with their task
 * and control buffers.
 */
using JALTETOR.BuildEvents.Build.Plot;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    public class ESExecuteTaskGameEvent_PlotCompleted : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_PlotCompleted, TaskGameEvent_PlotCompleted>
    {
        protected override void UpdateAll()
        {
            // WithoutBurst and Run execute this query immediately on the main thread, which lets
            // the lambda use managed members of this system.
            Entities
                .WithNone<ECEntityDisabled>()
                .ForEach((Entity graphEntity, in ECGraph graph, ref DynamicBuffer<EDBTaskGameEvent_PlotCompleted> tasks, ref DynamicBuffer<EDBControlTask> taskControls) =>
                {
                })
                .WithoutBurst()
                .Run();
        }

        protected override void RegisterEvents(GameEvents gameEvents)
        {
            gameEvents.AddListener<Built>(this.OnPlotBuilt);
        }

        protected override void UnregisterEvents(GameEvents gameEvents)
        {
            // Must name the same event type and handler as RegisterEvents, or the listener stays
            // attached.
            gameEvents.RemoveListener<Built>(this.OnPlotBuilt);
        }

        private void OnPlotBuilt(Built e)
        {
        }
    }
}
