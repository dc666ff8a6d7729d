/*
 * Holds the settings for a dynamic-interaction task: spawn radius, attempt count, auto-join flag,
 * target position and rotation, item and activity store slots, transitions and fallback items.
 * TaskPlayDynamicInteraction copies its static settings into the element and turns its dynamic
 * members into graph-backed references. It also registers its item definitions in the graph's
 * ItemDefinitions map and validates that the item list, position and rotation are set.
 */
using System;
using System.Collections.Generic;
using BELLENO;
using BELLENO.Core.GOOSE;
using UnityEngine.Assertions;
using Unity.Burst;
using Unity.Entities;
using Unity.Mathematics;
using BELLENO.Core.Entities;
using Unity.Jobs;
using Unity.Properties;
using Unity.Transforms;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Input;

namespace JALTETOR
{
    #region Definition
    //Invites a dynamic interaction at a certain position
    [Serializable]
    public struct EDBTaskPlayDynamicInteraction : ITaskComponent ,IBufferElementData, IComponentTimer
    {
        [field: SerializeField]
        [CreateProperty]
        public int                          DefinitionUID { get; set; }
        /// <summary>
        /// Always returns false whatever the task's state, and has no backing storage to serialize.
        /// </summary>
        public bool                         KeepRunningIfComplete { get { return false; } }
        [field: SerializeField]
        [CreateProperty]
        public int                          IdxInGraph { get; set; }
        /// <summary>
        /// UpdateTimer has no SerializeField attribute, unlike DefinitionUID and IdxInGraph, so its
        /// backing field is not marked for Unity serialization.
        /// </summary>
        [CreateProperty]
        public float                        UpdateTimer { get; set; }

        public float                        SpawnRadius;
        public int                          MaxSpawnAttempts;
        public bool                         AutoJoinActivity;
        public TransitionBlittable          TransitionOnSuccess;
        public TransitionBlittable          TransitionOnFail;
        public EntityBlittable              StoreItem;
        public EntityBlittable              StoreActivity;
        public Vector3Blittable             AtPosition;
        public FloatBlittable               AtRotation;

        /// <summary>
        /// The item definitions (by UID) the task falls back to, in order of preference.
        /// </summary>
        public uint[]                       fallbackInteractableItems { get => _fallbackInteractableItems ?? System.Array.Empty<uint>(); set => _fallbackInteractableItems = value; }
        /// <summary>
        /// Reads of fallbackInteractableItems never yield null, because an unset backing array
        /// comes back as a shared empty array that callers can iterate without a check.
        /// </summary>
        private uint[]                      _fallbackInteractableItems;
    }
    
    
    
    [Serializable]
    public class TaskPlayDynamicInteraction : TaskDefinition<EDBTaskPlayDynamicInteraction>
    {
        [SerializeReference]
        public StaticFloat                  SpawnRadius;
        [SerializeReference]
        public StaticInt                    MaxSpawnAttempts;
        [SerializeReference]
        public StaticBool                   AutoJoinActivity;
        public GameItemDefinition           ItemDefinition;
        public GameItemList                 ItemDefinitions;
        [SerializeReference]
        public DynamicEntity                StoreItem;
        [SerializeReference]
        public DynamicEntity_Activity       StoreActivity;
        [SerializeReference]
        public IVector3                     AtPosition;
        [SerializeReference]
        public IFloat                       AtRotation;

        public override void CreateBlittable(ref EDBTaskPlayDynamicInteraction element, GraphDefinition graph)
        {
            // Static values are resolved once here and stored by value. SpawnRadius,
            // MaxSpawnAttempts and AutoJoinActivity are used without a null check, so each must be
            // assigned.
            element.SpawnRadius               = SpawnRadius.Get();
            element.MaxSpawnAttempts          = MaxSpawnAttempts.Get();
            element.AutoJoinActivity          = AutoJoinActivity.Get();
            
            // Dynamic members go through the graph helpers, each with its own label string, and
            // are stored as blittable references.
            element.StoreItem                 = CreateEntity(graph, StoreItem, "InviteDynamicInteraction.StoreItem");
            element.StoreActivity             = CreateEntity(graph, StoreActivity, "InviteDynamicInteraction.StoreActivity");
            element.AtPosition                = CreateVector3(graph, AtPosition, "InviteDynamicInteraction.AtPosition");
            element.AtRotation                = CreateFloat(graph, AtRotation, "InviteDynamicInteraction.AtRotation");
        }
        
        protected override void AppendBlittable(ref EDBTaskPlayDynamicInteraction element, Graph graph)
        {
            if (ItemDefinition != null)
            {
                // graph.ItemDefinitions maps a definition to a list, and a definition seen for the
                // first time gets a new one-slot list.
                if (!graph.ItemDefinitions.TryGetValue(ItemDefinition, out var itemDefinitions))
                    itemDefinitions = new List<GameItemDefinition>(1);

                itemDefinitions.Add(ItemDefinition);
                // The write-back is needed when the list is new; for an existing list it stores
                // the same reference again.
                graph.ItemDefinitions[ItemDefinition] = itemDefinitions;
            }
            
            if(ItemDefinitions != null)
            {
                foreach (var item in ItemDefinitions.Items)
                {
                    // Entries are appended, not deduplicated: if ItemDefinition is A and the list
                    // also holds A, graph.ItemDefinitions[A] gains two A entries from this task.
                    if (!graph.ItemDefinitions.TryGetValue(item, out var itemDefinitions)) 
                        itemDefinitions = new List<GameItemDefinition>(1);

                    itemDefinitions.Add(item);
                    graph.ItemDefinitions[item] = itemDefinitions;
                }
            }
            
            // StoreItem and StoreActivity may be unset; the other two members are called without a
            // null check, so they must be set for this step to succeed.
            StoreItem?.AppendBlittable(graph);
            StoreActivity?.AppendBlittable(graph);
            AtPosition.AppendBlittable(graph);
            AtRotation.AppendBlittable(graph);
        }
        
        public override List<StaticString> GetEvents()
        {
            // Returns null rather than an empty list, so callers of GetEvents must handle null.
            return null;
        }
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {

            // If ItemDefinition is set but ItemDefinitions is null, both this error and the next
            // one are logged.
            if (ItemDefinition != null && ItemDefinitions == null)
            {
                context.LogError($"Not defining the item Definition ");
            }

            if ( ItemDefinitions == null)
            {
                context.LogError($"{context.name}, Not defining the item List");

                // Returning here skips the AtPosition and AtRotation checks, so those problems are
                // only reported once an item list exists.
                return;
            }

            if (AtPosition == null)
                context.LogError($"{context.name}, Not defining the AtPosition");
            
            if (AtRotation == null)
                context.LogError($"{context.name}, Not defining the AtRotation");

        }
    }
    # endregion Definition
}
