/*
 * Per-task buffer element for the student-start-personal-goal event task, kept on a graph entity
 * with one entry per task. The fields marked [SerializeField] hold the task's index in the graph,
 * its definition UID and the transition used when true, and Unity's serializer stores only those.
 * The update timer and triggered flag are runtime state. The properties are plain accessors over
 * these fields.
 */
using System;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskGameEvent_StudentStartPersonalGoal : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
{
    [SerializeField]
    private int _idxInGraph;

    private float _updateTimer;

    [SerializeField]
    private int _definitionUID;

    private bool _triggered;

    [SerializeField]
    private TransitionBlittable _transitionWhenTrue;
    /// <summary>
    /// Fixed at false for every instance of this element.
    /// </summary>
    public bool KeepRunningIfComplete => false;
    [CreateProperty]
    public int IdxInGraph
    {
        get { return _idxInGraph; }
        set { _idxInGraph = value; }
    }
    [CreateProperty]
    public float UpdateTimer
    {
        get { return _updateTimer; }
        set { _updateTimer = value; }
    }
    [CreateProperty]
    public int DefinitionUID
    {
        get { return _definitionUID; }
        set { _definitionUID = value; }
    }
    public bool Triggered
    {
        get { return _triggered; }
        set { _triggered = value; }
    }
    public TransitionBlittable TransitionWhenTrue
    {
        get { return _transitionWhenTrue; }
        set { _transitionWhenTrue = value; }
    }
}
