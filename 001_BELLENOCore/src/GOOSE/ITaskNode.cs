using System.Collections.Generic;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;
using UnityEngine.Events;

namespace BELLENO.Core.GOOSE
{
    public interface ITaskNode
    {
        void ValidateData(GraphDefinition context, StateDefinition state, bool withRuntimeLog);
        /// <summary>
        /// depth gives the current level while the breadth-first list is built.
        /// </summary>
        bool AppendBreadthFirstList(List<ITaskNode> bfList, int depth);
    
        void AddTypesToList(List<ComponentType> typeList);
        /// <summary>
        /// The control buffer is passed by ref, so Initialize can add or edit entries.
        /// </summary>
        void Initialize(Graph graph, ref DynamicBuffer<EDBControlTask> controls);
    
        ITaskSaveData Save(Graph graph, int idxInGraph);
    
        bool Contains(ITaskNode taskNode); 

        int CountNodesRecursive(); 
        void BuildVersionHash(ref List<int> hashList);
                    
        /// <summary>Gather all the variables that needs to be backed by blittable data.</summary>
        public bool              PreprocessBlittable(GraphDefinition graphDefinition, StateDefinition stateDefinition, List<ITaskNode> bfList);
        
        /// <summary>
        /// Takes the same breadth-first list as PreprocessBlittable, built by
        /// AppendBreadthFirstList.
        /// </summary>
        public bool              CheckBlittableMismatch(GraphDefinition graphDefinition, StateDefinition stateDefinition, List<ITaskNode> bfList);

        /// <summary>
        /// The kind of node: a task, unless a decorator says otherwise.
        /// </summary>
        TaskNodeType Type => TaskNodeType.Task;

        int UID { get; }

        /// <summary>
        /// Restores the node's runtime state from its save data; a task's state lives in its
        /// buffer element, which the graph restores.
        /// </summary>
        void RestoreFromSave(Graph graph, ITaskSaveData data, in TaskRestoreParameters parameters) { }
    }
}
