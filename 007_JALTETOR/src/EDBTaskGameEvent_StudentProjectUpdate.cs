/*
 * Declares a game-event task for a student project update as a partial blittable buffer element
 * and a serializable authoring class. The authoring class holds the stage as a serialized
 * StaticInt reference and a project definition id. CreateBlittable is the hook that receives the
 * element by reference to fill it, and in the element Stage and StudentProjectDefinition are plain
 * ints.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Collections;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public partial struct EDBTaskGameEvent_StudentProjectUpdate : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
{
    public int Stage;
    public int StudentProjectDefinition;
    public bool KeepRunningIfComplete { get; }
    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph { get; set; }
    [CreateProperty]
    public float UpdateTimer { get; set; }
    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID { get; set; }
    public bool Triggered { get; set; }
    [field: SerializeField]
    public TransitionBlittable TransitionWhenTrue { get; set; }

    /// <summary>
    /// Where the task stands: waiting for its stage, or completed.
    /// </summary>
    public TaskState State;
}
[Serializable]
public class TaskGameEvent_StudentProjectUpdate : TaskGameEvent_Base<EDBTaskGameEvent_StudentProjectUpdate>
{
    /// <summary>
    /// SerializeReference lets Unity store whichever StaticInt subtype is assigned, not only the
    /// declared base type.
    /// </summary>
    [SerializeReference]
    public StaticInt Stage;
    public int StudentProjectDefinition;

    public override void CreateBlittable(ref EDBTaskGameEvent_StudentProjectUpdate element, GraphDefinition graph)
    {
    }

    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
    }
}
