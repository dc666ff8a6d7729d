/*
 * Defines the spectator-location task. The serializable TaskGetSpectatorLocation holds the
 * authoring fields and converts them into the blittable buffer element EDBTaskGetSpectatorLocation
 * in CreateBlittable. The system ESExecuteTaskGetSpectatorLocation then steps that element once
 * per update for each matching graph entity. It runs on the main thread without Burst, because it
 * passes the managed CampusState and NavMesh into the lambda.
 */
using System;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Properties;
using UnityEngine;

using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Navigation;

namespace JALTETOR
{
	
[Serializable]
public class TaskGetSpectatorLocation : TaskDefinition<EDBTaskGetSpectatorLocation>
{
    [SerializeReference] public DynamicVector3 StorePosition;
    [SerializeReference] public DynamicFloat	StoreRotation;
    [SerializeReference] public DynamicEntity_Item Item;
	/// <summary>
	/// Created with a default instance, while the three references above start null until assigned
	/// in the editor.
	/// </summary>
	[SerializeReference] public StaticInt MaxFailCount = new StaticInt();

    public override void CreateBlittable(ref EDBTaskGetSpectatorLocation element, GraphDefinition graph)
    {
        element.StorePosition = StorePosition.CreateBlittable();
        element.StoreRotation = StoreRotation.CreateBlittable();
        element.Item = Item.CreateBlittable();
        // MaxFailCount becomes a plain int on the element, while the other three fields are
        // converted to their blittable forms.
        element.MaxFailCount = MaxFailCount.Get();
    }

    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
        // A StorePosition with no graph variable assigned is reported only when withRuntimeLog is
        // set, and validation never stops.
        if (StorePosition.IsEmpty(context))
        {
            if (withRuntimeLog)
            {
                Debug.LogError($"{context.Name} - {this.GetType().Name}: State {state.Name} has a null {nameof(StorePosition)}. You need to assign it. For example, delete the task and re-add it to the graph.");
            }
        }
    }
}

[Serializable]
public struct EDBTaskGetSpectatorLocation : ITaskComponent, IBufferElementData, IComponentTimer
{
    public Vector3Blittable StorePosition;
    public FloatBlittable StoreRotation;
    public EntityBlittable Item;
    public int FailCount;
    public int MaxFailCount;

    [field: SerializeField]
    [CreateProperty]
    public int DefinitionUID { get; set; }

    public bool KeepRunningIfComplete => false;

    [field: SerializeField]
    [CreateProperty]
    public int IdxInGraph { get; set; }

    [CreateProperty]
    public float UpdateTimer { get; set; }
}

public class ESExecuteTaskGetSpectatorLocation : ESExecuteTask<EDBTaskGetSpectatorLocation>
{
    /// <summary> The campus and the navigation mesh the spectator locations are searched on. </summary>
    private CampusState campusState;
    private NavMesh navMesh;

    protected override void UpdateAll()
    {
        // Entities.ForEach lambdas cannot capture instance fields, so both are copied to locals
        // first; being managed objects, they also require WithoutBurst and Run.
        var campusState = this.campusState;
        var navMesh = this.navMesh;
        Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, ref DynamicBuffer<EDBTaskGetSpectatorLocation> tasks) =>
        {
            var task = tasks[graph.CurrentTaskIndex];
            var control = taskControls[graph.CurrentTaskIndex];
            Tick(graphEntity, in graph, ref task, campusState, navMesh, ref control);
            // The task and control are struct copies, so changes made in Tick reach the buffers
            // only through these write-backs.
            tasks[graph.CurrentTaskIndex] = task;
            taskControls[graph.CurrentTaskIndex] = control;
        }).WithoutBurst().Run();
    }

    private static void Tick(Entity graphEntity, in ECGraph ecGraph, ref EDBTaskGetSpectatorLocation task, CampusState campusState, NavMesh navMesh, ref EDBControlTask control)
    {
    }
}
}
