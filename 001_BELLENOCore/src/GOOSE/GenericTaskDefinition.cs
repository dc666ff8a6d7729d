using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using BELLENO.Core.Logging;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Serialization.Json;

namespace BELLENO.Core.GOOSE {
    /// <summary>
    /// T is the ECS component holding the task's packed data. UID is read from it, so replacing
    /// Blittable can change the registry key.
    /// </summary>
    public abstract class GenericTaskDefinition<T> : CoreTaskDefinition, ITaskDefinition, ITaskNode where T : struct, ITaskComponent {

        public T Blittable;

        public int UID => DefinitionUID;

        /// <summary>
        /// UID of this definition, as baked into its task elements.
        /// </summary>
        public int DefinitionUID => Blittable.DefinitionUID;

        /// <summary>
        /// Position of this task in its state's breadth-first task list (-1 before it is baked),
        /// for CreateBlittable to store in the element.
        /// </summary>
        public int IdxInGraph { get; private set; } = -1;

        /// <summary>
        /// Validation hook: the task's runtime system is expected to run in the system group TGroup.
        /// </summary>
        protected void BelongToGroup<TGroup>(GraphDefinition context, bool withRuntimeLog) where TGroup : ComponentSystemGroup {

        }

        protected virtual void AppendBlittable(ref T element, Graph graph) {

        }

        /// <summary>
        /// A single task is a leaf: it adds only itself, ignores depth and always returns true.
        /// </summary>
        public bool AppendBreadthFirstList(List<ITaskNode> bfList, int depth) {
            bfList.Add(this);
            return true;
        }

        public void AddTypesToList(List<ComponentType> typeList) {
            typeList.Add(typeof(T));
        }
        
        /// <summary>
        /// The control entry takes UID before AppendBlittable runs, so edits the override makes to
        /// Blittable don't reach it.
        /// </summary>
        public void Initialize(Graph graph, ref DynamicBuffer<EDBControlTask> controls) {
            controls.Add(new EDBControlTask { UID = UID });

            AppendBlittable(ref Blittable, graph);
        }

        #region Serialization and Restoration
        /// <summary>
        /// CoreData carries Blittable as JSON. ProcessedData is null unless SaveInternal is
        /// overridden.
        /// </summary>
        public ITaskSaveData Save(Graph graph, int idxInGraph) {
            var processedData = new ProcessedTaskSaveData {
                Index = idxInGraph,
                Version = DataVersioning.CoreVersion,
                UID = UID,
                SerializationType = "Unity",
                CoreData = JsonSerialization.ToJson(Blittable),
                ProcessedData = SaveInternal(in Blittable)
            };
            
            return processedData;
        }

        protected virtual ITaskSaveData SaveInternal(in T element) { return null; }

        private void RestoreFromSaveInternal(Graph graph, ITaskSaveData data, in TaskRestoreParameters parameters) {
            var processedData = (ProcessedTaskSaveData)data;

            Blittable = JsonSerialization.FromJson<T>(processedData.CoreData);
            RestoreSaveDataInternal(ref Blittable, graph, in processedData.ProcessedData, in parameters);
        }

        /// <summary>
        /// Throws InvalidCastException unless data is ProcessedTaskSaveData. Blittable is replaced
        /// from the JSON first, so RestoreSaveDataInternal sees the restored values.
        /// </summary>
        public void RestoreFromSave(Graph graph, ITaskSaveData data, in TaskRestoreParameters parameters) {
            var processedData = (ProcessedTaskSaveData)data;

            Blittable = JsonSerialization.FromJson<T>(processedData.CoreData);
            RestoreSaveDataInternal(ref Blittable, graph, in processedData.ProcessedData, in parameters);
        }

        protected virtual void RestoreSaveDataInternal(
            ref T element, 
            Graph graph, 
            in ITaskSaveData data,
            in TaskRestoreParameters parameters
        ) { }
        #endregion
        
        #region Validation
        public void BuildVersionHash(ref List<int> hashList) {
            
        }

        public virtual void CreateBlittable(ref T element, GraphDefinition graphDefinition) {

        }

        /// <summary>
        /// The entity variable of the definition in blittable form, for the runtime element.
        /// </summary>
        protected static EntityBlittable Runtime_CreateBlittable(DynamicEntity source, GraphDefinition graph) => source.GetEntity(graph);

        /// <summary>
        /// The variables of the definition in blittable form, for the runtime element; an unset
        /// variable gives the empty form. name tells the variable in logs.
        /// </summary>
        protected static EntityBlittable CreateEntity(GraphDefinition graph, DynamicEntity source, string name) => source != null ? source.GetEntity(graph) : default;

        protected static IntBlittable CreateInt(GraphDefinition graph, IInt source, string name) => source != null ? source.GetBlittable() : default;

        protected static FloatBlittable CreateFloat(GraphDefinition graph, IFloat source, string name) => source != null ? source.GetBlittable() : default;

        protected static Vector3Blittable CreateVector3(GraphDefinition graph, IVector3 source, string name) => source != null ? source.GetBlittable() : default;

        /// <summary>
        /// The lowest and highest indices of the graph's variables with the name; -1 for both when
        /// it has none. type tells the kind of variable looked for.
        /// </summary>
        protected static (int Min, int Max) FindMinMaxVarIdx(GraphDefinition graph, string name, VarType type) {
            int min = -1, max = -1;
            if (graph?.Variables != null) {
                for (int i = 0; i < graph.Variables.Count; i++) {
                    if (graph.Variables[i] == null || graph.Variables[i].Name != name)
                        continue;
                    if (min < 0) min = i;
                    max = i;
                }
            }
            return (min, max);
        }

        /// <summary>
        /// Writes the entity variable's blittable form into target; an unset variable leaves it as it is.
        /// </summary>
        protected static void GetEntityBlittable(ref EntityBlittable target, GraphDefinition graph, DynamicEntity source) {
            if (source != null)
                target = source.GetEntity(graph);
        }
        
        /// <summary>
        /// Rebuilds every node of this same T in bfList, then this one. It always returns true.
        /// </summary>
        public bool PreprocessBlittable(GraphDefinition graphDefinition, StateDefinition stateDefinition, List<ITaskNode> bfList) {
            var success = true;
            
            foreach (var child in bfList) {
                if (child is GenericTaskDefinition<T> c) {
                    c.Blittable = CreateBlittable(graphDefinition, stateDefinition, bfList);
                }
            }

            Blittable = CreateBlittable(graphDefinition, stateDefinition, bfList);
            return success;
        }
        
        /// <summary>
        /// Returns true only when every same-type node and a freshly built blittable share this
        /// VersionHash. The first difference returns false.
        /// </summary>
        public bool CheckBlittableMismatch(GraphDefinition graphDefinition, StateDefinition stateDefinition, List<ITaskNode> bfList) {
            foreach (var child in bfList) {
                if (child is GenericTaskDefinition<T> c && Blittable.VersionHash != c.Blittable.VersionHash) {
                    return false;
                }
            }

            return Blittable.VersionHash == CreateBlittable(graphDefinition, stateDefinition, bfList).VersionHash;
        }

        private T CreateBlittable(GraphDefinition graphDefinition, StateDefinition state, List<ITaskNode> bfList) {
            // Starts from a default T, and the virtual overload fills in the fields.
            IdxInGraph = bfList != null ? bfList.IndexOf(this) : -1;
            var e = new T();
            CreateBlittable(ref e, graphDefinition);
            return e;
        }
        #endregion
    }

    /// <summary>
    /// Task that can be part of Graphs, type of T
    /// </summary>
    [Serializable]
    public abstract class TaskDefinition<T> : GenericTaskDefinition<T> where T : struct, ITaskComponent {}
}
