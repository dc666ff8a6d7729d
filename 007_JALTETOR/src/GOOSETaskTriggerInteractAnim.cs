/*
 * Runs a graph task that starts a trigger-interact animation and reports success once the
 * animation reaches a chosen phase. The definition class turns authored settings into the
 * blittable buffer element, saves and restores its phase, and lists the events it forwards. The
 * system schedules two parallel jobs over entities holding the element: a timer job, then a tick
 * job that depends on it. The tick job is given a shared recipients cache and a command buffer
 * from the barrier. Tick polls the animation dispatchers of the target nodes, ORs the phases they
 * report into CurrentPhase, and sets a result when a SuccessWhen flag appears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Burst;
using Unity.Burst.Intrinsics;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Entities.Internal;
using Unity.Jobs;
using Unity.Jobs.LowLevel.Unsafe;
using Unity.Mathematics;
using Unity.Profiling;
using Unity.Profiling.LowLevel;
using Unity.Properties;
using UnityEngine;
using Random = Unity.Mathematics.Random;

namespace JALTETOR;

/// <summary>
/// Per-task runtime data. The fields up to Offset are filled by CreateBlittable. AnimDefinitionHash
/// and AnimDefinitionParam select which dispatcher operation Tick reads.
/// </summary>
[Serializable]
public struct EDBTaskTriggerInteractAnim : ITaskComponent, IBufferElementData, IComponentTimer
{
    public bool SyncRandom;
    public int OverrideIndex;
    public bool AddDynamicOffset;
    public bool ModImmediate;
    public TransitionBlittable TransitionOnSuccess;
    public TransitionBlittable TransitionOnFail;
    public TriggerAnimPhase SuccessWhen;
    public SNodeSearch Target;
    public IntBlittable Offset;

    /// <summary>
    /// Used as a set of flags: Tick ORs observed phases into it and tests it against SuccessWhen
    /// with a bitwise AND. It is the only field that SaveInternal stores and
    /// RestoreSaveDataInternal restores.
    /// </summary>
    public TriggerAnimPhase CurrentPhase;
    public int AnimDefinitionHash;
    public AnimParam AnimDefinitionParam;
    public bool ForwardEvents;
    public ForwardAnimEvents ForwardTo;

    #region ITaskComponent

    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID { get; set; }
    public bool KeepRunningIfComplete => true;
    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph { get; set; }
    [CreateProperty]
    public float UpdateTimer { get; set; }

    #endregion ITaskComponent
}

[Serializable]
public class TaskTriggerInteractAnimDefinition : TaskDefinition<EDBTaskTriggerInteractAnim>
{
    #region Serialized Data

    public NodeSearch Target;

    [SerializeReference] public StaticInt OverrideIndex;

    [SerializeReference] public StaticBool AddDynamicOffset;

    [SerializeReference] public StaticBool ModImmediate;

    [SerializeReference] public DynamicInt Offset;

    [SerializeReference] public StaticBool SyncRandom;

    public TriggerAnimPhase SuccessWhen;

    [SerializeReference] public StaticBool ForwardEvents;
    public ForwardAnimEventsDefinition ForwardTo;

    #endregion Serialized Data

    /// <summary>
    /// Reads each static value once and copies it into the element. Target and ForwardTo are
    /// resolved against the graph. The success and fail transitions are looked up from the graph by
    /// SuccessEvent and FailEvent. Runtime fields such as CurrentPhase are not written here.
    /// </summary>
    public override void CreateBlittable(ref EDBTaskTriggerInteractAnim element, GraphDefinition graph)
    {
        element.SyncRandom = SyncRandom.Value;
        element.OverrideIndex = OverrideIndex.Value;
        element.AddDynamicOffset = AddDynamicOffset.Value;
        element.ModImmediate = ModImmediate.Value;
        element.Target = Target.ToBlittable(graph);
        element.Offset = Offset.CreateBlittable();
        element.ForwardEvents = ForwardEvents.Value;
        element.ForwardTo = ForwardTo.CreateBlittable(this, graph);
        element.SuccessWhen = SuccessWhen;
        element.TransitionOnSuccess = graph.GetTransitionBlittable(SuccessEvent, this);
        element.TransitionOnFail = graph.GetTransitionBlittable(FailEvent, this);
    }

    protected override void RestoreSaveDataInternal(ref EDBTaskTriggerInteractAnim element, Graph graph,
        in ITaskSaveData data, in TaskRestoreParameters parameters)
    {
        // The explicit cast throws InvalidCastException if the save data is of a different type.
        var d = (TaskTriggerInteractAnimSaveData)data;
        element.CurrentPhase = d.CurrentPhase;
    }

    protected override ITaskSaveData SaveInternal(in EDBTaskTriggerInteractAnim element)
    {
        var data = new TaskTriggerInteractAnimSaveData
        {
            CurrentPhase = element.CurrentPhase
        };
        return data;
    }

    #region Validate

    /// <summary>
    /// Performs no filtering: it returns every value of TriggerAnimPhase.
    /// </summary>
    private IEnumerable<TriggerAnimPhase> FilterSuccessWhen()
    {
        return (TriggerAnimPhase[])Enum.GetValues(typeof(TriggerAnimPhase));
    }

    /// <summary>
    /// The target counts as the task's own owner when it searches for the Self character or for the
    /// current intermediate object.
    /// </summary>
    private bool _isSelfTargeting => (Target.Type == NodeType.Character && Target.CharacterNodeSearch == CharacterSearch.Self) 
        || (Target.Type == NodeType.Intermediate && Target.IntermediateNodeSearch == IntermediateSearch.CurrentObject);

    /// <summary>
    /// None and Recent yield an empty list. Self and Both always add the self event, and add the
    /// root and target events only when the target is not the owner. Target and Both add the target
    /// event for non-owner targets. For example, Both with a non-owner target yields root, self,
    /// target, target.
    /// </summary>
    public override List<StaticString> GetEvents()
    {
        var events = new List<StaticString>();
        if (ForwardTo == ForwardAnimEventsDefinition.None || ForwardTo == ForwardAnimEventsDefinition.Recent) return events;

        var isSelfTargeting = _isSelfTargeting;
        if (ForwardTo is ForwardAnimEventsDefinition.Self or ForwardAnimEventsDefinition.Both)
        {
            if (!isSelfTargeting) events.Add(new StaticString(GOOSEEventList.GOOSE_CHARACTER_ROOT + BlittableStrings.OptionalStringAll));
            events.Add(new StaticString(GOOSEEventList.GOOSE_SELF + BlittableStrings.OptionalStringAll));
            if (!isSelfTargeting) events.Add(new StaticString(GOOSEEventList.GOOSE_TARGET + BlittableStrings.OptionalStringAll));
        }
        if (ForwardTo is ForwardAnimEventsDefinition.Target or ForwardAnimEventsDefinition.Both)
        {
            if (!isSelfTargeting) events.Add(new StaticString(GOOSEEventList.GOOSE_TARGET + BlittableStrings.OptionalStringAll));
        }
        return events;
    }

    /// <summary>
    /// Checks the database first, then the referenced definition; either failure throws, and the
    /// second relies on the log for details.
    /// </summary>
    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state,
        bool withRuntimeLog)
    {
        if (!AnimData.Instance.IsValid())
        {
            throw new Exception(
                $"{Name} has a reference to an invalid Animation Definition database. Please rebuild the Animation Definition database.");
        }

        if (!AnimData.Instance.Validate(SyncRandom.Value, this, context, context.Context, state, withRuntimeLog))
        {
            throw new Exception(
                $"{Name} has a reference to an invalid or disabled Animation Definition. Check the Warning/Error log for more details.");
        }
    }

    #endregion Validate
}

public partial class ESExecuteTaskTriggerInteractAnim : ESExecuteTask<EDBTaskTriggerInteractAnim>,
    ISystemPauseWithGame
{
    /// <summary>
    /// A single static generator, reseeded from the clock each time OnCreate runs. Start and Tick
    /// both draw from it.
    /// </summary>
    private static Random _random;

    /// <summary>
    /// Allocated once with persistent lifetime and handed to the tick job, which passes it to the
    /// recipient search.
    /// </summary>
    private BELLENOList<Node> _recipientsCache;
    private EntityQuery _query;

    private ProfilerMarker _pfESExecuteTaskTriggerInteractAnim;

    #region Lifecycle

    protected override void OnCreate()
    {
        _random = new Random((uint)DateTime.Now.Ticks);
        _recipientsCache = new BELLENOList<Node>(Allocator.Persistent);

        _pfESExecuteTaskTriggerInteractAnim =
            new ProfilerMarker(ProfilerCategory.Scripts, nameof(ESExecuteTaskTriggerInteractAnim), MarkerFlags.None);
    }

    #endregion Lifecycle

    #region Tick

    /// <summary>
    /// The timer job waits on both the system dependency and the prepare-tick dependency. The tick
    /// job is chained after the timer job. Registering the tick job with the barrier makes
    /// command-buffer playback wait for it, and storing it in Dependency orders later systems after
    /// it.
    /// </summary>
    protected override void UpdateAll()
    {
        var fixedDt = Time.DeltaTime;
        var scheduleTimeInitialize = new ScheduleTimeInitializeJob
        {
            hostInstance = this, taskControls = controlsHandle, dt = fixedDt
        }.ScheduleParallel(_query, JobHandle.CombineDependencies(Dependency, _requiredPrepareTickDependency));
        var scheduleJob = new OnTickJob
        {
            hostInstance = this,
            timeCtx = Time,
            ecb = _barrier.CreateCommandBuffer(),
            dt = fixedDt,
            taskControls = controlsHandle,
            recipientsCache = _recipientsCache,
        }.ScheduleParallel(_query, scheduleTimeInitialize);
        _barrier.AddJobHandleForProducer(scheduleJob);
        Dependency = scheduleJob;
    }

    /// <summary>
    /// Queues the task for the animation back end, keyed by graph entity and graph index, with a
    /// fresh random value. The control and transition parameters are not used.
    /// </summary>
    private static void Start(Entity graphEntity, ref EDBTaskTriggerInteractAnim task,
        ref EDBControlTask control, ref TransitionBlittable transition)
    {
        TriggerAnimUpdates.MarkForBackEnd(graphEntity, task.IdxInGraph, _random.NextInt());
    }

    /// <summary>
    /// Each call either clears a Finished phase or polls the dispatchers. A result is set when a
    /// SuccessWhen flag is present.
    /// </summary>
    private static void Tick(Entity graphEntity, in ECGraph graph, ref EDBTaskTriggerInteractAnim task,
        ref EDBControlTask control, ref TransitionBlittable transition, ref BELLENOList<Node> recipientsCache)
    {
        // Handle finished entities.
        if (task.CurrentPhase == TriggerAnimPhase.Finished)
        {
            // Success is reported only when SuccessWhen is exactly Finished. The phase is reset to
            // None either way, so the next call starts polling from an empty set.
            if (task.SuccessWhen == TriggerAnimPhase.Finished) 
                GOOSETask.SetResult(ref control, ref transition, true);
            task.CurrentPhase = TriggerAnimPhase.None;
            return;
        }

        // Check whether the chosen phase is reached.
        if ((task.CurrentPhase & task.SuccessWhen) == 0)
        {
            var done = true;
            BELLENOHashMap<int, Node> nodesWithTriggerAnimDone = default;
            // Suppose the search finds no recipients while SuccessWhen is InProgress. The loop
            // does not run, so the phase becomes Finished. The final check fails, and the next
            // call resets the phase to None without setting a result.
            if (task.Target.Type != NodeType.None)
            {
                nodesWithTriggerAnimDone = GOOSETaskTriggerAnim.GetRecipientNodesForTriggerAnim(graph, recipientsCache,
                    task.Target, RuntimeChannel.Character, RuntimeFlags.None, DefaultFlags.None, out _, out _);
                if (nodesWithTriggerAnimDone.Count == 0) task.CurrentPhase = TriggerAnimPhase.Finished;
            }

            var components = graph.ECRef.GrabAllComponentData<ECAnimDispatcher>(nodesWithTriggerAnimDone);
            foreach (var component in components)
            {
                var operationPhase =
                    component.CurrentPhase(task.AnimDefinitionHash, task.AnimDefinitionParam.Hash);
                // ORing keeps flags from earlier dispatchers and earlier calls. Any phase other
                // than the three listed counts as Queued.
                task.CurrentPhase |= operationPhase switch
                {
                    EGOperationPhase.InProgress => TriggerAnimPhase.InProgress,
                    EGOperationPhase.Finishing => TriggerAnimPhase.Transitioning,
                    EGOperationPhase.Finished => TriggerAnimPhase.Finished,
                    _ => TriggerAnimPhase.Queued
                };
                // done stays true only if every dispatcher visited reports Finished. The break
                // below skips the remaining dispatchers once a SuccessWhen flag is present.
                done &= operationPhase is EGOperationPhase.Finished;
                if ((task.CurrentPhase & task.SuccessWhen) != 0) break;
            }
            // Without SyncRandom, each poll replaces the parameter, so the next poll queries the
            // dispatchers with a new parameter hash.
            if (!task.SyncRandom) task.AnimDefinitionParam = AnimParam.New(_random.NextInt());
            if (done) task.CurrentPhase = TriggerAnimPhase.Finished;
        }

        // Transition when certain phases reached (only when we're not also waiting for them, in which case
        // the method early-outs with "return").
        if ((task.CurrentPhase & task.SuccessWhen) != 0)
        {
            // InProgress and Transitioning must be seen again before they can trigger a later
            // success. Queued and Finished stay set. For example, with SuccessWhen set to
            // InProgress, observing InProgress sets success and then clears that flag.
            task.CurrentPhase &= ~(TriggerAnimPhase.InProgress | TriggerAnimPhase.Transitioning);
            GOOSETask.SetResult(ref control, ref transition, true);
        }
    }

    #endregion Tick

    /// <summary>
    /// The query requires all four component types. RequireForUpdate skips the system while no
    /// entity matches.
    /// </summary>
    protected override void OnCreateForCompiler()
    {
        base.OnCreateForCompiler();
        var itemList = new[]
        {
            ComponentType.ReadOnly<Entity>(),
            ComponentType.ReadOnly<ECGraph>(),
            ComponentType.ReadOnly<EDBTaskTriggerInteractAnim>(),
            ComponentType.ReadOnly<EDBControlTask>()
        };
        _query = GetEntityQuery(new EntityQueryDesc { All = itemList });
        RequireForUpdate(_query);
    }

    /// <summary>
    /// Builds the same four-type query on another system.
    /// </summary>
    public static EntityQuery Query(ComponentSystemBase componentSystem)
    {
        var itemList = new[]
        {
            ComponentType.ReadOnly<Entity>(),
            ComponentType.ReadOnly<ECGraph>(),
            ComponentType.ReadOnly<EDBTaskTriggerInteractAnim>(),
            ComponentType.ReadOnly<EDBControlTask>()
        };
        return componentSystem.GetEntityQuery(new EntityQueryDesc { All = itemList });
    }
}
