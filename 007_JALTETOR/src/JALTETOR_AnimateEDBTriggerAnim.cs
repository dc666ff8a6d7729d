/*
 * Defines a graph task that makes a target entity play an animation. An authoring definition holds
 * serialized settings, validates them, and flattens them into the EDBTaskTriggerAnim buffer
 * element. The execution system reads that element when the task starts. Start resolves the
 * optional variant ID against the graph entity, picks a random length offset and a speed factor,
 * and writes an animation switch event into the target's AnimComponentBlittable. It reports
 * through the transition whether to move on. Save data stores the graph index and the current
 * phase; restoring copies back only the phase.
 */
namespace JALTETOR
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;
  using Unity.Mathematics;
  using Unity.Entities;
  using Unity.Collections;
  using Unity.Properties;
  using UnityEngine;
  using UnityEngine.Assertions;
  using UnityEngine.Serialization;
  using Unity.Collections.LowLevel.Unsafe;
  using Unity.Profiling;
  using BELLENO.Core;
  using BELLENO.Core.Entities;
  using BELLENO.Core.GOOSE;
  using SNode = BELLENO.Core.GOOSE.SNode;
  using SNodeSearch = BELLENO.Core.GOOSE.SNodeSearch;
  using Random = Unity.Mathematics.Random;

  /// <summary>
  /// Blittable form of AnimIntParam for storage in component data; the integer is resolved against
  /// a graph entity only when GetInstant is called.
  /// </summary>
  [Serializable]
  public struct AnimIntParamBlittable
  {
    public BELLENO.Core.GOOSE.IntBlittable Value;

    public AnimIntParamBlittable.Snapshot GetInstant(Unity.Entities.Entity graphEntity)
    {
      AnimIntParamBlittable.Snapshot snapshot = new AnimIntParamBlittable.Snapshot();
      snapshot.Value = this.Value.GetIn(graphEntity);
      return snapshot;
    }

    /// <summary>
    /// A reference type, so every GetInstant call allocates a new object to hold the resolved
    /// value.
    /// </summary>
    public class Snapshot
    {
      public int Value;
    }
  }

  /// <summary>
  /// Authoring wrapper around a polymorphic IInt; CreateBlittable and ValidateData both dereference
  /// Value directly, so Value must be assigned before either is called.
  /// </summary>
  [Serializable]
  public class AnimIntParam : IBlittable<AnimIntParamBlittable>
  {
    [SerializeReference]
    public IInt Value;

    public AnimIntParamBlittable CreateBlittable()
    {
      AnimIntParamBlittable animIntParamBlittable;
      animIntParamBlittable.Value = this.Value.GetBlittable();
      return animIntParamBlittable;
    }

    public void ValidateData(
      ITaskDefinition owningTask,
      GraphDefinition context,
      StateDefinition state,
      bool withRuntimeLog)
    {
      this.Value.TryValidation(owningTask, context, state, "Value", "Error while trying to validate the INT");
    }
  }

  [Serializable]
  public struct EDBTaskTriggerAnim : ITaskComponent, IBufferElementData, IComponentTimer
  {
    [field: SerializeField]
    [CreateProperty]
    public int DefinitionUID { get; set; }

    /// <summary>
    /// Returning false means the task is not kept running once it completes.
    /// </summary>
    public bool KeepRunningIfComplete
    {
      get
      {
        return false;
      }
    }

    [field: SerializeField]
    [CreateProperty]
    public int IdxInGraph { get; set; }

    [CreateProperty]
    public float UpdateTimer { get; set; }

    public int Animation;
    public float AnimRandomRange;
    public int AnimParam;
    public TransitionBlittable TransitionOnSuccess;
    public TransitionBlittable TransitionOnFail;
    public SNodeSearch Target;
    public AnimIntParamBlittable AnimOptionalID;
    public EntityBlittable AimAt;
    public bool SyncRandom;
    /// <summary>
    /// SuccessWhen is copied from the definition, while CurrentPhase is the value that save and
    /// restore carry across.
    /// </summary>
    public TriggerAnimPhase SuccessWhen;
    public TriggerAnimPhase CurrentPhase;
  }

  public struct TaskTriggerAnimSaveData : ITaskSaveData
  {
    public int _idxInGraph;
    public TriggerAnimPhase CurrentPhase;

    public int IdxInGraph
    {
      get
      {
        return this._idxInGraph;
      }
      set
      {
        this._idxInGraph = value;
      }
    }
  }

  [Serializable]
  public class TaskTriggerAnimDefinition : TaskDefinition<EDBTaskTriggerAnim>
  {
    public NodeSearch Target;
    public int Animation;
    [SerializeReference]
    public StaticBool SyncRandom;
    [FormerlySerializedAs("AnimOptionalID")]
    [FormerlySerializedAs("AnimOptionalID")]
    public AnimIntParam AnimOptionalID;
    [SerializeReference]
    public DynamicEntity AimAt;
    public TriggerAnimPhase SuccessWhen;

    /// <summary>
    /// Fills the buffer element after the base class writes its own part; reference-type settings
    /// are reduced to blittable values here, so SyncRandom becomes a plain bool fixed at build
    /// time.
    /// </summary>
    public override void CreateBlittable(
      ref EDBTaskTriggerAnim element,
      GraphDefinition graph)
    {
      base.CreateBlittable(ref element, graph);
      element.Target = this.Target.ToBlittable(graph);
      element.Animation = this.Animation;
      element.SyncRandom = this.SyncRandom.Value;
      element.AnimOptionalID = this.AnimOptionalID.CreateBlittable();
      element.AimAt = this.AimAt.CreateBlittable();
      element.SuccessWhen = this.SuccessWhen;
    }

    protected override void AppendBlittable(ref EDBTaskTriggerAnim element, Graph graph)
    {
      base.AppendBlittable(ref element, graph);
    }

    /// <summary>
    /// Restores only CurrentPhase; the save also holds the graph index, but this method leaves
    /// element.IdxInGraph unchanged.
    /// </summary>
    protected override void RestoreSaveDataInternal(
      ref EDBTaskTriggerAnim element,
      Graph graph,
      in ITaskSaveData data,
      in TaskRestoreParameters parameters)
    {
      ref TaskTriggerAnimSaveData local = ref data.GetBlittable<TaskTriggerAnimSaveData>();
      element.CurrentPhase = local.CurrentPhase;
    }

    protected override ITaskSaveData SaveInternal(in EDBTaskTriggerAnim element)
    {
      TaskTriggerAnimSaveData animSaveData;
      animSaveData._idxInGraph = element.IdxInGraph;
      animSaveData.CurrentPhase = element.CurrentPhase;
      return AllocableUntyped.Create<TaskTriggerAnimSaveData>(animSaveData);
    }

    /// <summary>
    /// Returns the full list of TriggerAnimPhase values with no filtering applied.
    /// </summary>
    private IEnumerable<TriggerAnimPhase> FilterSuccessWhen()
    {
      return (IEnumerable<TriggerAnimPhase>) EnumExtensions.GetAllList<TriggerAnimPhase>();
    }

    private bool _isSelfTargeting
    {
      get
      {
        return this.Target.FindAmong == TargetType.Self && this.Target.FilterOptions == TargetFilterOptions.None;
      }
    }

    /// <summary>
    /// Collects event names only from SyncRandom and AimAt; Target and AnimOptionalID add none
    /// here.
    /// </summary>
    public override List<StaticString> GetEvents()
    {
      List<StaticString> list = new List<StaticString>();
      this.SyncRandom.AddEvents(list);
      this.AimAt.AddEvents(list);
      return list;
    }

    /// <summary>
    /// Runs base validation first, then each setting in turn, passing the field name and a
    /// type-specific error message.
    /// </summary>
    protected override void ValidateDataInternal(
      GraphDefinition context,
      StateDefinition state,
      bool withRuntimeLog)
    {
      base.ValidateDataInternal(context, state, withRuntimeLog);
      this.Target.TryValidation((TaskDefinition<EDBTaskTriggerAnim>) this, context, state, "Target", "Error while trying to validate the NODE", (SNode.ValidationException) null);
      this.SyncRandom.TryValidation((ITaskDefinition) this, context, state, "SyncRandom", "Error while trying to validate the BOOL");
      this.AnimOptionalID.ValidateData((ITaskDefinition) this, context, state, withRuntimeLog);
      this.AimAt.TryValidation((ITaskDefinition) this, context, state, "AimAt", "Error while trying to validate the ENTITY", (SNode.ValidationException) null);
    }
  }

  public class ESExecuteTaskTriggerAnim : ESExecuteTask<EDBTaskTriggerAnim>, ISystemPauseWithGame
  {
    /// <summary>
    /// Seeded once in OnCreate with a fixed value, so its sequence is the same on every run.
    /// </summary>
    private Random _random;

    protected override void OnCreate()
    {
      this._random = new Random(666U);
    }

    protected override void UpdateAll()
    {
    }

    /// <summary>
    /// Prepares the animation switch for the task's target and sets the transition; task, control
    /// and transition are written in place, while random arrives as a copy.
    /// </summary>
    private static void Start(
      Entity graphEntity,
      ref EDBTaskTriggerAnim task,
      ref EDBControlTask control,
      ref TransitionBlittable transition,
      Random random)
    {
      // Copies the control's graph index so that SaveInternal later writes the same index.
      task.IdxInGraph = control.IdxInGraph;
      AnimIntParamBlittable.Snapshot instant = task.AnimOptionalID.GetInstant(graphEntity);
      control.LastExecutionTime = control.StartTime;
      // Only the magnitude of the range is used, and the flipped value is stored back into the
      // element because task is passed by ref.
      if (task.AnimRandomRange < 0.0f)
        task.AnimRandomRange = -task.AnimRandomRange;
      float speedFactor;
      // math.select returns its second argument when the condition is true, so SyncRandom forces
      // 0. Otherwise NextInt(-1, 1) returns -1 or 0, because its upper bound is exclusive.
      int nextsint = math.select(random.NextInt(-1, 1), 0, task.SyncRandom);
      // A zero result, whether forced or drawn, is adjusted by Nextss, which also receives the
      // graph entity's position, fixed name strings and a seed.
      if (nextsint == 0)
      {
        Random random1 = random;
        float3 position = graphEntity.GetPosition();
        string n = "anim";
        string ty = "EDBTaskTriggerAnim";
        string td = "";
        int seed = 666;
        float3 f3Seed = position;
        StaticString tn = new StaticString(n);
        StaticString tt = new StaticString(ty);
        StaticString tp = new StaticString(td);
        int x = seed;
        nextsint -= (int) random1.Nextss(-1, 2, f3Seed, tn, tt, tp, x);
      }
      // The factor is 1 when the range is zero; otherwise it is a uniform pick between max(1 -
      // range, 0.1) and 1 + range. With range 0.3 and a draw of 0.5 the factor is 1.0. With range
      // 1.5 the bounds become 0.1 and 2.5, and the floor keeps the factor positive.
      speedFactor = task.AnimRandomRange == 0.0f ? 1f : math.lerp(math.max(1f - task.AnimRandomRange, 0.1f), 1f + task.AnimRandomRange, random.NextFloat(0.0f, 1f));
      Entity aE;
      // If no single target is found, nothing is written and the track stays Current. Otherwise
      // the switch event is filled in, and the transition moves to the next track in activating
      // mode.
      if (task.Target.GetSingle(graphEntity, out aE, true))
      {
        ref AnimComponentBlittable local1 = ref aE.GetComponentDataAsRef<AnimComponentBlittable>();
        local1.EventOnSwitchBlittable = SFighter_Animation.EventOnSwitchBlittable.CreateOrReuse();
        local1.EventOnSwitchBlittable.AnimAction = task.Animation;
        local1.EventOnSwitchBlittable.Flags = 0U;
        local1.EventOnSwitchBlittable.Error = SFighter_Animation.EventOnSwitchBlittable.Error.NoError;
        local1.EventOnSwitchBlittable.AnimVariantId = instant.Value;
        local1.EventOnSwitchBlittable.RandomLength = nextsint;
        local1.EventOnSwitchBlittable.ForceRestart = true;
        local1.EventOnSwitchBlittable.FrameOffsetRatio = 0.0f;
        // The length multiplier is the inverse of the speed factor: a factor of 2 gives 0.5, and
        // the 0.1 floor gives at most 10.
        local1.EventOnSwitchBlittable.LengthSpeedMultiplier = 1f / speedFactor;
        transition.Track = TransitionBlittable.ETrack.Next;
        transition.Mode = TransitionBlittable.EMode.Activating;
      }
      else
        transition.Track = TransitionBlittable.ETrack.Current;
    }
  }
}
