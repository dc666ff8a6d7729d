using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Collections;
using Unity.Core;
using Unity.Entities;
using Unity.Jobs;

namespace JALTETOR;

// The jobs of the trigger-interact-anim system and what they read: both run at once over the system's query.
public partial class ESExecuteTaskTriggerInteractAnim
{
    /// <summary>
    /// Fetched anew on each access rather than cached.
    /// </summary>
    private BufferTypeHandle<EDBControlTask> controlsHandle => GetBufferTypeHandle<EDBControlTask>();

    private JobHandle _requiredPrepareTickDependency;

    /// <summary>
    /// Looked up, or created, on each access.
    /// </summary>
    private EndSimulationEntityCommandBufferSystem _barrier => World.GetOrCreateSystemManaged<EndSimulationEntityCommandBufferSystem>();

    /// <summary>
    /// Advances the timers of the query's tasks.
    /// </summary>
    private struct ScheduleTimeInitializeJob
    {
        public ESExecuteTaskTriggerInteractAnim hostInstance;
        public BufferTypeHandle<EDBControlTask> taskControls;
        public float dt;

        /// <summary>
        /// Despite the name, this runs on the calling thread over each entity in turn, schedules no
        /// job, and returns dependsOn unchanged.
        /// </summary>
        public JobHandle ScheduleParallel(EntityQuery query, JobHandle dependsOn)
        {
            EntityManager entityManager = hostInstance.EntityManager;
            // The entity array uses the temp allocator, so it lives only within this frame.
            foreach (Entity graphEntity in query.ToEntityArray(Allocator.Temp))
            {
                var controls = entityManager.GetBuffer<EDBControlTask>(graphEntity);
                Update(graphEntity, entityManager.GetComponentData<ECGraph>(graphEntity), ref controls,
                    entityManager.GetBuffer<EDBTaskTriggerInteractAnim>(graphEntity), dt);
            }
            return dependsOn;
        }
    }

    /// <summary>
    /// Starts the query's tasks that can start and ticks those running.
    /// </summary>
    private struct OnTickJob
    {
        public ESExecuteTaskTriggerInteractAnim hostInstance;
        public TimeData timeCtx;
        public EntityCommandBuffer ecb;
        public float dt;
        public BufferTypeHandle<EDBControlTask> taskControls;
        public BELLENOList<Node> recipientsCache;

        public JobHandle ScheduleParallel(EntityQuery query, JobHandle dependsOn)
        {
            EntityManager entityManager = hostInstance.EntityManager;
            foreach (Entity graphEntity in query.ToEntityArray(Allocator.Temp))
            {
                ECGraph graph = entityManager.GetComponentData<ECGraph>(graphEntity);
                var controls = entityManager.GetBuffer<EDBControlTask>(graphEntity);
                var tasks = entityManager.GetBuffer<EDBTaskTriggerInteractAnim>(graphEntity);
                (int start, int end) = GetTaskStartEnd(graph, graphEntity, tasks);
                // Task i and control i describe the same task. The bound also stops at the end of
                // the control buffer.
                for (int i = start; i < end && i < controls.Length; i++)
                {
                    EDBTaskTriggerInteractAnim task = tasks[i];
                    EDBControlTask control = controls[i];
                    TransitionBlittable transition = task.TransitionOnSuccess;
                    // Starting takes priority: a task that starts on this pass is not ticked until
                    // the next one.
                    if (CanTaskStart(ref control))
                    {
                        // The status is set to Ticking before Start runs, so Start already sees
                        // the task as running.
                        control.Status = TaskStatus.Ticking;
                        Start(graphEntity, ref task, ref control, ref transition);
                    }
                    else if (CanTaskTick(ref task, ref control))
                    {
                        Tick(graphEntity, graph, ref task, ref control, ref transition, ref recipientsCache);
                    }
                    // Task and control are copies of buffer elements, so they are written back
                    // even when neither branch ran.
                    tasks[i] = task;
                    controls[i] = control;
                }
            }
            return dependsOn;
        }
    }
}
