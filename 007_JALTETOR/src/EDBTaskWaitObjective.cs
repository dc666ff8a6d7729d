/*
 * Declares the per-task state for a wait-objective task and the system that executes it. The
 * buffer element holds the transition to take, the total and remaining time, and its graph index
 * and definition id. ESExecuteTaskWaitObjective runs such elements through its ESExecuteTask base
 * with static Start and Tick steps, and keeps an entity-indexed ECProgress lookup.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using System;
using Unity.Entities;
using UnityEngine;
using Unity.Burst;
using Unity.Burst.Intrinsics;
using Unity.Collections;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine.Assertions;
using UnityEngine.Profiling;
using Assert = UnityEngine.Assertions.Assert;

namespace JALTETOR
{
  [Serializable]
  public struct EDBTaskWaitObjective : ITaskComponent, IBufferElementData, IComponentTimer
  {
    public TransitionBlittable TransitionWhenReached;
    public float TotalTime;
    public float RemainingTime;
    /// <summary>
    /// Fixed at false for every element of this type.
    /// </summary>
    public bool KeepRunningIfComplete => false;
    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph { get; set; }
    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID { get; set; }
    /// <summary>
    /// Unlike the two properties above, its backing field is not marked for Unity serialization.
    /// </summary>
    [CreateProperty]
    public float UpdateTimer { get; set; }
  }

  public class ESExecuteTaskWaitObjective : ESExecuteTask<EDBTaskWaitObjective>
  {
    protected override void OnCreate() { }
    protected override void UpdateAll() { }
    private static void Start(ref EDBTaskWaitObjective task, ref EDBControlTask control) { }
    private static void Tick(ref EDBTaskWaitObjective task, float deltaTime, ref TransitionBlittable transition, ref EDBControlTask control) { }
    private ComponentDataFromEntity<ECProgress> _cfeProgress;
  }
}
