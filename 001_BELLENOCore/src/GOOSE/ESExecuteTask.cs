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

	    /// <summary>
	    /// Name of the task data this system runs, for its log lines.
	    /// </summary>
	    protected static readonly string DataTask = typeof(T).Name;

	    /// <summary>
	    /// The nodes this system's searches are limited to (null for any); what each search's
	    /// reference node found this update.
	    /// </summary>
	    protected virtual BELLENO.Core.Utils.BELLENOList<Node> AvailableSearchNodes => null;
	    protected readonly System.Collections.Generic.Dictionary<Node, BELLENO.Core.Utils.BELLENOList<Node>> SearchCache = new System.Collections.Generic.Dictionary<Node, BELLENO.Core.Utils.BELLENOList<Node>>();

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
	    /// <summary>
	    /// A command buffer of the end-of-simulation barrier; with createBarrier the barrier is made
	    /// when the world has none yet.
	    /// </summary>
	    protected EntityCommandBuffer GetCommandBuffer(bool createBarrier)
	    {
	        if (DefaultBarrier == null && createBarrier)
	            DefaultBarrier = World.GetOrCreateSystem<EndSimulationEntityCommandBufferSystem>();
	        return DefaultBarrier.CreateCommandBuffer();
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
	        UnityEngine.Debug.Assert(control.Status != TaskStatus.Pending, "Cannot close a task without opening it");
	        control.Status = TaskStatus.Success;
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
	        UnityEngine.Debug.Assert(control.Status != TaskStatus.Pending, "Cannot close a task without opening it");
	        control.Status = TaskStatus.Success;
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

	    /// <summary>
	    /// The range [from, to) of a graph's task elements that this pass visits: the whole buffer.
	    /// </summary>
	    protected static (int, int) GetTaskStartEnd(in ECGraph graph, in Entity graphEntity, in DynamicBuffer<T> tasks)
	    {
	        return (0, tasks.Length);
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
	        if (control.Status == TaskStatus.Success)
	        {
	            control.Status = TaskStatus.Ticking;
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
	        SearchCache.Clear();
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

	    /// <summary>
	    /// The tasks of the buffer whose control is open and not yet complete, by their index.
	    /// </summary>
	    protected static Unity.Collections.NativeArray<IBlittable> GetActiveSubTasks(ECGraph graph, DynamicBuffer<EDBControlTask> taskControls, Unity.Collections.NativeArray<IBlittable> tasks)
	    {
	        System.Collections.Generic.List<IBlittable> active = new System.Collections.Generic.List<IBlittable>();
	        for (int i = 0; i < tasks.Length; i++)
	        {
	            IBlittable task = tasks[i];
	            if (task.Idx < 0 || task.Idx >= taskControls.Length)
	                continue;
	            EDBControlTask control = taskControls[task.Idx];
	            if (control.IsInside && !control.IsCompleted)
	                active.Add(task);
	        }
	        return new Unity.Collections.NativeArray<IBlittable>(active.ToArray(), Unity.Collections.Allocator.Temp);
	    }

	    /// <summary>
	    /// A condition a task checks on its own data.
	    /// </summary>
	    protected delegate bool TaskCondition<U>(ref U task);

	    /// <summary>
	    /// Runs an open task's condition once: the task ends in success when it holds and in failure
	    /// when not; a failed task clears the pending transition.
	    /// </summary>
	    protected static void UpdateTask<U>(ECGraph graph, ref EDBControlTask control, U task, ref TransitionBlittable transition, TaskCondition<U> condition) where U : struct, ITaskComponent
	    {
	        if (control.IsCompleted || condition == null)
	            return;
	        bool holds = condition(ref task);
	        control.Status = holds ? TaskStatus.Success : TaskStatus.Fail;
	        if (!holds)
	            transition = TransitionBlittable.Null;
	    }
    }
}
