/*
 * Links a blackboard-setting task's runtime data, its authoring form and the system that runs it.
 * EDBTaskSetBlackboardEntity is the per-task element stored on the graph entity.
 * TaskSetBlackboardEntityDefinition is the serialized definition that targets that element type
 * and checks its variable name during validation. ESExecuteTaskSetBlackboardEntity is the system
 * that processes that element type within GooseSystemGroup.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Collections;
using Unity.Entities;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR
{
    /// <summary>
    /// Implements IBufferElementData, so it lives in a dynamic buffer and one entity can hold
    /// several of these task entries.
    /// </summary>
    [Serializable]
    public struct EDBTaskSetBlackboardEntity : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public SNodeSearch  Search;
        public int VariableHash;
        public EntityBlittable  SourceValue;
        
        // Store the definition UID and idx inside the graph for memory constraint
        [CreateProperty]
        [field: SerializeField] public int DefinitionUID { get; set; }
        [CreateProperty]
        [field: SerializeField] public int IdxInGraph { get; set; }
        [CreateProperty]
        public float UpdateTimer { get; set; }
        /// <summary>
        /// Expression-bodied with no setter, so every instance reports false.
        /// </summary>
        public bool KeepRunningIfComplete => false;
    }
    
    [Serializable]
    public class TaskSetBlackboardEntityDefinition : TaskDefinition<EDBTaskSetBlackboardEntity>
    {
        public NodeSearch Search;
        
        /// <summary>
        /// SerializeReference makes Unity store this field by reference, so it keeps its concrete
        /// runtime type when it holds a subclass.
        /// </summary>
        [SerializeReference] public StaticString VariableName;
        [SerializeReference] public DynamicEntity  SourceValue;

        public override void CreateBlittable(ref EDBTaskSetBlackboardEntity element, GraphDefinition graph)
        {
        }
        
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // The variable name is the only field checked here; an empty one logs an error through
            // ValidationUtils, and withRuntimeLog is passed through unchanged.
            if (VariableName.IsEmpty(context))
            {
                ValidationUtils.LogError(context, state, "Blackboard Variable Name cannot be empty.", withRuntimeLog);
            }
        }
    }
    
    /// <summary>
    /// OrderLast places this system after the other systems in GooseSystemGroup on each update.
    /// </summary>
    [UpdateInGroup(typeof(GooseSystemGroup), OrderLast = true)]
    public class ESExecuteTaskSetBlackboardEntity : ESExecuteTask<EDBTaskSetBlackboardEntity>, ISystemPauseWithGame
    {
        // --------------------------------------------------------------------------
        // TASK LOGIC
        // --------------------------------------------------------------------------

        private void Start(Entity graphEntity, in EDBTaskSetBlackboardEntity task, ref EDBControlTask control)
        {
        }

        // --------------------------------------------------------------------------
        // BOILERPLATE
        // --------------------------------------------------------------------------

        private BELLENOList<Node> _candidatesCache;
        
        private EntityQuery _query;
        
        private ProfilerMarker _marker;
        
        protected override void UpdateAll()
        {
        }
    }
}
