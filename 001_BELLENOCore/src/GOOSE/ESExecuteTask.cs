using System.Runtime.InteropServices;
using Unity.Entities;
using Unity.Burst;

namespace BELLENO.Core.GOOSE
{
	/// <summary>
	/// Task systems derive from this with their own task component; the base keeps status changes
	/// and transition hand-off in one place.
	/// </summary>
	[BurstCompile]
	[UpdateInGroup(typeof(GooseSystemGroup))]
	public abstract class ESExecuteTask<T> : SystemBase, IESTask where T : struct, ITaskComponent
	{
	    protected EndSimulationEntityCommandBufferSystem DefaultBarrier;

	    protected override void OnCreate()
	    {
	        base.OnCreate();
	        DefaultBarrier = World.GetExistingSystem<EndSimulationEntityCommandBufferSystem>();
	    }

	    /// <summary>
	    /// Reseeds the system's generator before its tasks draw in this update (a non-zero seed).
	    /// </summary>
	    protected static void DefineRandomSeed(ref Unity.Mathematics.Random random)
	    {
	        random.InitState((uint)System.Environment.TickCount | 1u);
	    }
	    public virtual void Register()
	    {
	    }

	    public virtual void DeRegister()
	    {
	    }

	    /// <summary>
	    /// Writes both the task and its control back at index i, so task and control buffers must
	    /// stay the same length and order.
	    /// </summary>
	    protected static void CloseTaskWithChanges([In] ref TransitionBlittable transition, ref ECGraph graph, [In] ref T task, ref EDBControlTask control, ref DynamicBuffer<T> tasks, 
			[In] ref int i, ref DynamicBuffer<EDBControlTask> taskControls)
	    {
	        // Closing from NotOpened is rejected in development builds only; release builds still
	        // mark the task Closed.
	        UnityEngine.Debug.Assert(control.Status != EDBControlTask.NotOpened, "Cannot close a task without opening it");
	        control.Status = EDBControlTask.Closed;
	        ESExecuteTask<T>.SetTransition(ref transition, ref graph);
	        tasks[i] = task;
	        taskControls[i] = control;
	    }

	    /// <summary>
	    /// Only the control is written back, so changes made to the local task copy are dropped.
	    /// </summary>
	    protected static void CloseTaskNoChanges([In] ref TransitionBlittable transition, ref ECGraph graph, [In] ref T task, ref EDBControlTask control, [In] ref int i,
			ref DynamicBuffer<EDBControlTask> taskControls)
	    {
	        UnityEngine.Debug.Assert(control.Status != EDBControlTask.NotOpened, "Cannot close a task without opening it");
	        control.Status = EDBControlTask.Closed;
	        ESExecuteTask<T>.SetTransition(ref transition, ref graph);
	        taskControls[i] = control;
	    }

	    protected static bool CanTaskStart([In] ref EDBControlTask control)
	    {
	        return !control.IsInside && !control.IsCompleted && !control.IsError && control.IsIdle;
	    }

	    protected static bool CanTaskTick([In] ref T task, [In] ref EDBControlTask control)
	    {
	        return control.IsInside && !control.IsIdle && !control.IsCompleted;
	    }

	    /// <summary>
	    /// The elapsed time is added on every call, even when the task is not inside, so time keeps
	    /// building while it waits.
	    /// </summary>
	    protected static bool CanTaskTickWithTimer(ref T task, [In] ref EDBControlTask control, float fixedUpdateThreshold, float deltaTime)
	    {
	        task.UpdateTimer += deltaTime;
	        return control.IsInside && !control.IsIdle && !control.IsCompleted &&
	               task.UpdateTimer >= fixedUpdateThreshold;
	    }

	    /// <summary>
	    /// Advances the timer of each of a graph's tasks by the frame's time.
	    /// </summary>
	    protected static void Update(Entity graphEntity, ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, DynamicBuffer<T> tasks, float deltaTime)
	    {
	        for (int i = 0; i < tasks.Length; i++)
	        {
	            T task = tasks[i];
	            task.UpdateTimer += deltaTime;
	            tasks[i] = task;
	        }
	    }

	    // Systems that keep the base's behaviour and add to it call base.UpdateAll().
	    protected virtual void UpdateAll()
	    {
	    }

	    /// <summary>
	    /// Whether any graph holds this system's task buffer, i.e. there is anything for it to run.
	    /// </summary>
	    protected bool DidAnythingRunThisFrame()
	    {
	        return !GetEntityQuery(ComponentType.ReadOnly<T>()).IsEmpty;
	    }

	    /// <summary>
	    /// Returns true only when the task was Closed and is now reopened with TickCount reset; in
	    /// every other case the copies are returned and nothing is written.
	    /// </summary>
	    protected static bool OpenTask([In] ref DynamicBuffer<T> tasks, [In] ref DynamicBuffer<EDBControlTask> taskControls, int i, ref ECGraph graph, out T task, out EDBControlTask control, out TransitionBlittable transition)
	    {
	        control = taskControls[i];
	        task = tasks[i];
	        transition = TransitionBlittable.Null;
	        if (control.Status == EDBControlTask.Closed)
	        {
	            control.Status = EDBControlTask.Opened;
	            control.IsOpened = true;
	            control.TickCount = 0;
	            SetTransition(ref transition, ref graph);
	            taskControls[i] = control;
	            return true;
	        }
	        return false;
	    }

	    /// <summary>
	    /// The pending transition of the graph on the given entity, to be set by the task in place.
	    /// </summary>
	    protected ref TransitionBlittable GetTransition(Entity graphEntity)
	    {
	        return ref EntityManager.GetComponentDataRW<ECGraph>(graphEntity).ValueRW.Transition;
	    }

	    public static bool IsGraphActive([In] ref Entity graphEntity)
	    {
	        return !graphEntity.Equals(Entity.Null);
	    }

	    protected override sealed void OnUpdate()
	    {
	        UpdateAll();
	    }

	    /// <summary>
	    /// A Null transition leaves the graph's current transition alone, so a close with no
	    /// transition never clears a pending one.
	    /// </summary>
	    protected static void SetTransition([In] ref TransitionBlittable transition, ref ECGraph graph)
	    {
	        if (!transition.Equals(TransitionBlittable.Null))
	        {
	            graph.Transition = transition;
	        }
	    }
    }
}
