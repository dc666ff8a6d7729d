using BELLENO.Core.Utils;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Profiling;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [System.Serializable]
    public class TaskSetBlackboardFloatDefinition : TaskDefinition<EDBTaskSetBlackboardFloat>
    {
        // Search pattern (see GOOSE.SearchPattern)
        public NodeSearch Search;
        
        // The name of the variable that we want look for when we execute.
        [SerializeReference] public StaticString VariableName;
        
        // The value to set the variable with.
        [SerializeReference] public IFloat SourceValue;
        
        /*
         * We use this to 'bake' the entity. The 'element' that is passed in is added as a blittable component to the
         * graph entity when the graph is instantiated.
         */
        public override void CreateBlittable(ref EDBTaskSetBlackboardFloat element, GraphDefinition graph)
        {
            element.Search = Search.ToBlittable(graph);
            // A missing source value bakes FloatBlittable.Zero rather than failing.
            element.SourceValue = SourceValue != null ? new FloatBlittable(SourceValue) : FloatBlittable.Zero;
            
            // Create a 'key' for the blackboard variable as both the variable type and the name.
            int variableNameID = StaticString.GetStaticStringID(VariableName.Value);
            // The type index is part of the hash, so a variable with the same name but another
            // type gives a different hash.
            TypeIndex typeIndex = TypeManager.GetTypeIndex<float>();
            // Must be built the same way as the blackboard's own keys, or TryGetIndexOfHash at
            // runtime never matches.
            element.VariableHash = AbstractBlackboardVariable.CreateVariableHash(typeIndex, variableNameID);
        }
        
        protected override void ValidateDataInternal(GraphDefinition context,
            StateDefinition state, bool withRuntimeLog)
        {
            base.ValidateDataInternal(context, state, withRuntimeLog);
            
            // A default key counts as no name, the same as a null reference.
            if (VariableName == null || VariableName.Value == default)
            {
                ValidationResults.Add(RuntimeValidation.Create(context, state, this,
                    "You must specify a variable name."));
            }
        }
    }
    
    public class ESExecuteTaskSetBlackboardFloat : ESExecuteTask<EDBTaskSetBlackboardFloat>, ISystemPauseWithGame
    {
        private BELLENOList<Node> _candidatesCache;

        private EntityQuery _taskQuery;
        private ProfilerMarker _pMark;

        /// <summary>
        /// Called once per update to update all of the tasks handled by this system.
        /// </summary>
        protected override unsafe void UpdateAll()
        {
            // Check if game is paused. If so, skip the update and do nothing.
            if (SystemShouldPause()) return;
            
            // Begin profile marker
            _pMark.Begin();

            // Tick every task handled by this system.
            Entities
                .WithStoreEntityQueryInField(ref _taskQuery)
                .WithoutBurst()
                .ForEach((Entity graphEntity, 
                    ref ECGraph graph,
                    ref DynamicBuffer<EDBControlTask> taskControls, 
                    in DynamicBuffer<EDBTaskSetBlackboardFloat> tasks) =>
                {
                    // Fetch the definition.
                    TaskHelpers.GetTaskRefs(graph,
                        taskControls, tasks, out var task, out var control);
                    
                    // Completed tasks are skipped; the Start helper that sets the state to Running
                    // is never called in this system.
                    if (control.IsCompleted)
                    {
                        return;
                    }
                    
                    // Fetch the blackboard. If the blackboard ref is value 0, fetch on this instance, otherwise fetch on
                    // the instance at the entity.
                    var graphBlackboardEntity = task.Search.BaseSearch == (int)NodeSearchBase.Graph
                        ? graphEntity
                        : graph.BlackboardEntity;
                    
                    // Use the true ref index from the graph, counting blackboards before as well.
                    var idxInBlackboardLookup = graph.BlackboardRefIndex + task.Search.UseIndex;
                    // Taken by ref so the lookup entry is read in place rather than copied.
                    ref var blackboardLookup = ref graph.BlackboardLookups.ElementAt(idxInBlackboardLookup);
                    
                    // Actually fetch the blackboard
                    UnsafeBlackboard* unsafeRef =
                        (UnsafeBlackboard*)EntityManager.GetComponentDataRawRW(graphBlackboardEntity, blackboardLookup.TypeIndex);
                    // A Flipflop lookup means the live data is in the paired blackboard, so the
                    // write goes through Other.
                    if (blackboardLookup.Flipflop)
                    {
                        unsafeRef = unsafeRef->Other;
                    }
                    
                    // Now, with the blackboard in hand, search for a variable by type and name.
                    if (unsafeRef->TryGetIndexOfHash(task.VariableHash, out var index))
                    {
                        // The return value of TryGetValue is ignored, so valueToSet is written
                        // even if the fetch fails. The source is read from graph.BlackboardEntity
                        // even when the Graph search base targets graphEntity.
                        task.SourceValue.TryGetValue(graph.BlackboardEntity, EntityManager, out var valueToSet);
                        // The write size comes from the float type info, matching the type folded
                        // into VariableHash.
                        unsafeRef->SetRaw(task.VariableHash, &valueToSet, TypeManager.GetTypeInfo<float>().TypeSize);
                    }
                    
                    // If the hash is absent the task quietly writes nothing and reports no error.
                    // Either way the task is done; control is a copy, so the graph's entry is marked.
                    taskControls.ElementAt(graph.GetIdx(task)).IsCompleted = true;
                    return;
                }).Run();
            
            // Profile
            _pMark.End();
        }
        
        /// <summary>
        /// True while the game is paused behind the pause menu.
        /// </summary>
        private static bool SystemShouldPause() => GameState.PauseMenuManager && GameState.PauseMenuManager.IsPaused();

        private void Start(Entity graphEntity, in EDBTaskSetBlackboardFloat task, ref EDBControlTask control)
        {
            control.State = ETaskControlState.Running;
        }
    }
}
