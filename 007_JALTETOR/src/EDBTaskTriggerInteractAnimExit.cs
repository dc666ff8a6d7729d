/*
 * Defines a per-entity buffer element for a task that waits on a trigger-interact animation phase.
 * The first four fields are configuration: target search, success phase, success transition and
 * animation definition id. The fields after them hold runtime progress and identifiers. The task
 * members expose definition id, graph index and an update timer, and report that the task keeps
 * running once complete.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Burst;
using Unity.Burst.Intrinsics;
using Unity.Entities;
using Unity.Entities.Internal;
using Unity.Jobs;
using Unity.Jobs.LowLevel.Unsafe;
using Unity.Mathematics;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskTriggerInteractAnimExit : ITaskComponent, IBufferElementData, IComponentTimer
{
    public SNodeSearch Target;
    public TriggerAnimPhase SuccessWhen;
    public TransitionBlittable TransitionOnSuccess;
    public int AnimDefID;

    /// <summary>
    /// Progress seen so far for the animation; LastPhase is kept alongside it for save and restore.
    /// </summary>
    public TriggerAnimPhase CurrentPhase;

    /// <summary>
    /// The phase seen last, kept in the save so a restored task resumes from it.
    /// </summary>
    public TriggerAnimPhase LastPhase;
    public ExitState State;
    public int TriggerInteractAnimUID;
    public int TaskExitUID;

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
