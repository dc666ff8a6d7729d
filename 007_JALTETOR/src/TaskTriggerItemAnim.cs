namespace JALTETOR;

using System;
using Unity.Entities;
using Unity.Collections;
using Unity.Mathematics;
using Unity.Burst;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.Serialization;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;

/// <summary>
/// Task component that's used to run a trigger anim.
/// </summary>
[Serializable]
public struct EDBTaskTriggerItemAnim : ITaskComponent, IBufferElementData, IComponentTimer
{
    /// <summary>
    /// The id of the task as defined by `TaskDefinition.UID` which is for example needed to let a customn task
    /// subscribe to events.
    /// </summary>
    [CreateProperty]
    [field: SerializeField]
    public int DefinitionUID {get; set; }

    /// <summary>
    /// The trigger interactable entity.
    /// Points the game object in the scene. 
    /// </summary>
    public EntityBlittable Item;

    /// <summary>
    /// Set to `false` if the task should stop running when the task is complete, otherwise
    /// such as an animation should keep playing after the task is complete if `true`.
    /// </summary>
    public bool KeepRunningIfComplete => true;

    /// <summary>
    /// The index of the task inside the state / graph.
    /// </summary>
    [CreateProperty]
    [field: SerializeField]
    public int IdxInGraph {get; set; }

    /// <summary>
    /// This is added to the item's anim index when AddDynamicOffset is set.
    /// </summary>
    public IntBlittable Offset;           
    
    /// <summary>
    /// OverrideIndex and AddDynamicOffset are static values, fixed when the graph is built, while
    /// Offset may vary.
    /// </summary>
    public int OverrideIndex;
    public bool AddDynamicOffset;

    [CreateProperty]
    public float UpdateTimer { get; set; }
};


[Serializable]
public class TaskTriggerItemAnimDefinition : TaskDefinition<EDBTaskTriggerItemAnim>
{
    /// <summary>
    /// FormerlySerializedAs keeps data saved under the old field name "Items" loading into Target.
    /// </summary>
    [SerializeReference, FormerlySerializedAs("Items")]
    public DynamicEntity Target;

    [SerializeReference] 
    public StaticInt OverrideIndex;
    [SerializeReference]
    public StaticBool AddDynamicOffset;

    [SerializeReference]
    public DynamicInt Offset;
    
    /// <summary>
    /// Target is not copied into the element here, so the item entity has to be set somewhere other
    /// than this method.
    /// </summary>
    public override void CreateBlittable(ref EDBTaskTriggerItemAnim element, GraphDefinition graph)
    {
        element.Offset = Offset.CreateBlittable();
        element.AddDynamicOffset = AddDynamicOffset.Value;
        element.OverrideIndex    = OverrideIndex.Value;
    }

    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
        if (TaskEditorInformation.ShowRuntimeInformation && PlatformManager.HasFeature(PlatformFeatureFlags.Debug) && EditorUtility.IsPlaying)
        {
            var tasks = context.LoadWorld.EntityManager.GetBuffer<EDBTaskTriggerItemAnim>(context.MainGraphEntity);
            // The item anim has no running phase to show, so a matching task is reported as
            // successful at once.
            foreach (var task in tasks)
            {
                // Only the first buffer entry from this definition is reported.
                if (task.DefinitionUID != UID) continue;
                TaskRuntimeInformation.Add("Task", TaskRuntimeInformation.RuntimeState.Success);
                break;
            }
        }
    }
}
