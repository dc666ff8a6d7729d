using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Unity.Collections;
using Unity.Entities;
using System.Runtime.InteropServices;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// An abstract base class for decorator nodes within a hierarchical task tree structure.
    /// </summary>
    /// <remarks>
    /// Decorators serve as intermediate nodes in the task tree, responsible for managing the execution of one or more child tasks.
    /// This class implements the <see cref="ITaskNode"/> interface and is serializable for use in Unity’s component and asset
    /// serialization workflows.
    /// </remarks>
    [Serializable]
    public abstract class Decorator : ITaskNode
    {
        /// <summary>
        /// Represents the unmanaged, blittable control task for use in GOOSE ECS-compatible control flow graphs.
        /// This object encapsulates the static metadata necessary for efficient runtime execution.
        /// </summary>
        public EDBControlTask Blittable;

        public int UID => Blittable.UID;

        public TaskStatus Status => Blittable.Status;
        
        /// <summary>
        /// Represents the list of child task nodes governed by this decorator.
        /// Each child inherits the hierarchical structure and execution flow set by its parent decorator.
        /// This collection allows decorators to control grouping, sequencing, or conditional logic over their child nodes.
        /// </summary>
        [SerializeReference]
        public List<ITaskNode> Children;
        
        /// <summary>
        /// Represents the specific type of task node, defining the task's function within the graph structure,
        /// such as sequence, parallel, or loop. This value determines the behavioral logic applied to the node during execution.
        /// </summary>
        protected abstract TaskNodeType Type { get; }
        
        /// <summary>
        /// Appends this decorator and all its descendants to the provided breadth-first list.
        /// </summary>
        /// <param name="bfList">The list to which nodes are appended in breadth-first order.</param>
        /// <param name="depth">The current depth level in the task tree.</param>
        /// <returns>Always returns true, indicating successful traversal and appending.</returns>
        public bool AppendBreadthFirstList(List<ITaskNode> bfList, int depth)
        {
            // The parent is added before its subtree, so every decorator lands ahead of its
            // descendants; despite the name, the walk is depth-first pre-order.
            bfList.Add(this);
            foreach (var child in Children)
                child.AppendBreadthFirstList(bfList, depth + 1);
            return true;
        }

        /// <summary>
        /// Adds the types associated with this decorator and its children to the specified list.
        /// </summary>
        /// <remarks>This method recursively collects types from all child nodes and adds them to the
        /// provided list. If no children are present, no types are added.</remarks>
        /// <param name="typeList">The list to which component types from this decorator and its children will be added. Cannot be null.</param>
        public void AddTypesToList(List<ComponentType> typeList)
        {
            // A null or empty child list adds no types; the decorator itself contributes none.
            if (Children is not {Count: > 0}) return;
            foreach (var child in Children)
                child.AddTypesToList(typeList);
        }

        /// <summary>
        /// Initializes the current decorator and its child control nodes within the specified graph and control buffer.
        /// </summary>
        /// <remarks>This method must be called before the decorator is used to ensure all child nodes
        /// are properly initialized and linked to the specified graph and control buffer. If the list of children is
        /// null or empty, only the current decorator is initialized.</remarks>
        /// <param name="graph">The graph instance to which this decorator and its children will be attached during initialization. Cannot be
        /// null.</param>
        /// <param name="controls">A reference to a dynamic buffer that will be updated with control node information for this decorator and its
        /// children.</param>
        public void Initialize(Graph graph, ref DynamicBuffer<EDBControlTask> controls)
        {
            // Add control node to linear data
            controls.Add(Blittable);
            // The control entry is appended before recursing, so buffer positions follow the same
            // pre-order as AppendBreadthFirstList and IdxInGraph values from preprocessing line up
            // with buffer slots.
            if (Children is not {Count: > 0}) return;
            foreach (var child in Children)
                child.Initialize(graph, ref controls);
        }

        /// <summary>
        /// Restores the state of this instance and its child nodes using the specified graph and saved data.
        /// </summary>
        /// <remarks>Child nodes are restored only if the corresponding save data contains child entries
        /// and the node has children. This method is typically used to reconstruct hierarchical structures from
        /// serialized state.</remarks>
        /// <param name="graph">The graph instance to which this node and its children will be restored.</param>
        /// <param name="data">The serialized task data containing child node information to restore. Must correspond to the node's type.</param>
        /// <param name="parameters">The restore parameters that control how the restoration is performed. Passed by reference for efficiency.</param>
        public void RestoreFromSave(Graph graph, ITaskSaveData data, in TaskRestoreParameters parameters)
        {
            // Restore children recursively
            var taskSave = (GOOSETaskSaveData) data;
            // Children are restored only when isLeaf is 0, so a save whose isLeaf is non-zero
            // leaves every child untouched.
            if (taskSave.isLeaf != 0 || Children is not {Count: > 0}) return;
            int offset = 0;
            foreach (var child in Children)
            {
                // ChildSaveData is read by position, so the saved child order must match the
                // current Children order and hold at least as many entries.
                child.RestoreFromSave(graph, taskSave.ChildSaveData[offset], parameters);
                offset++;
            }
        }

        /// <summary>
        /// A decorator writes no save data of its own and returns null; its children are not
        /// visited here.
        /// </summary>
        public ITaskSaveData Save(Graph graph, int idxInGraph)
        {
            return null;
        }
        
        /// <summary>
        /// Validates the configuration and data structure of this task node and its child nodes within the specified
        /// state context.
        /// </summary>
        /// <remarks>This method ensures that all child tasks are correctly structured and their data is
        /// properly initialized for execution. Invalid child configurations are logged as an error.</remarks>
        /// <param name="context">The graph definition containing the dataflow context and configuration for task data creation and validation.</param>
        /// <param name="state">The state definition that provides access to task data management and state-specific configuration.</param>
        /// <param name="withRuntimeLog">true to enable runtime logging during validation; otherwise, false.</param>
        public void ValidateData(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // A null or empty child list passes validation with nothing logged.
            if (Children is not {Count: > 0}) return;
            foreach (var child in Children)
            {
                // If invalid child, log an error stating the decorator type
                if (child == null)
                {
                    // A null child is usually a serialized reference whose type could not be
                    // resolved, so the log names the decorator type to locate it.
                    Debug.LogError(
                        $"[GOOSE:{context.Name}][state:{state.GetType().Name}] has at least one " +
                        $"invalid task of Decorator type {GetType()}. Create a decorator named {GetType()} in the task search paths. This " +
                        $"node will be rendered invalid and will not execute properly, instead it will aways return the status {TaskStatus.Pending}.");
                    // Validation continues past a null child so that every bad entry under this
                    // decorator is reported in one pass.
                    continue;
                }
                // Iterate recursively
                child.ValidateData(context, state, withRuntimeLog);
            }
        }

        /// <summary>
        /// Determines whether the specified task node exists within this node's hierarchy, including itself.
        /// </summary>
        /// <param name="taskNode">The task node to locate within this node and its descendants. Can be null.</param>
        /// <returns>true if taskNode is equal to this node or exists among its descendants; otherwise, false.</returns>
        public bool Contains(ITaskNode taskNode)
        {
            // Reference equality is checked first, so a node counts as containing itself.
            if (taskNode == this) return true;
            if (Children is not {Count: > 0}) return false;
            // Any stops at the first subtree that holds the node.
            return Children.Any(child => child.Contains(taskNode));

        }

        /// <summary>
        /// Recursively counts the total number of nodes in the current subtree, including the current node and all
        /// descendants.
        /// </summary>
        /// <returns>The total number of nodes in the current subtree, including this node and all descendants.</returns>
        public int CountNodesRecursive()
        {
            int total = 1;
            // A decorator with null or empty children counts as one node.
            if (Children is null or {Count: <= 0}) return total;
            foreach (var childNode in Children)
                total += childNode.CountNodesRecursive();
            return total;
        }

        /// <summary>
        /// Computes and appends a hash value representing the structure and type of this decorator node to the provided
        /// hash list.
        /// </summary>
        /// <remarks>The resulting hash incorporates information about the decorator's type and its
        /// descendants, enabling identification of equivalent node structures. The method is typically used in
        /// scenarios such as graph validation or deduplication.</remarks>
        /// <param name="hashList">A reference to a list of integers that will be updated with the version hash for this node and its descendants.
        /// Cannot be null.</param>
        public void BuildVersionHash(ref List<int> hashList)
        {
            // Children are hashed first, and each child's recursion replaces hashList with a
            // single value, so the list folded below holds only the last child's hash; edits to
            // earlier subtrees may not change the result.
            foreach (var child in Children)
                child.BuildVersionHash(ref hashList);
            // Seed 17 and multiplier 31 give an ordered combine: with a child hash h the result is
            // (17*31 + typeHash)*31 + h, and the arithmetic wraps on overflow.
            var thisHash = 17 * 31 + GetType().GetHashCode();
            foreach (var hashBit in hashList)
                thisHash = thisHash * 31 + hashBit;
            // The list is replaced with one entry, so a caller sees only this subtree's combined
            // hash.
            hashList = new List<int>() {thisHash};
        }
        
        /// <summary>
        /// Creates a blittable EDBControlTask carrying the node type of the current decorator.
        /// </summary>
        /// <param name="bfList">A list of task nodes, expected to be ordered in breadth-first traversal.</param>
        /// <returns>An EDBControlTask instance holding this decorator's node type.</returns>
        private EDBControlTask CreateBlittable(List<ITaskNode> bfList)
        {
            // Only Type is set; indices and status stay at defaults until PreprocessBlittable
            // fills them.
            var task = new EDBControlTask
            {
                Type = Type
            };
            return task;
        }
        
        /// <summary>
        /// Performs preprocessing of the blittable data for the current node.
        /// </summary>
        public bool PreprocessBlittable(GraphDefinition graphDefinition, StateDefinition stateDefinition, List<ITaskNode> bfList)
        {
            // A null list falls back to the state's own traversal, so indices are relative to that
            // state.
            bfList ??= stateDefinition.GetBreadthFirstList();
            // IndexOf compares by reference equality here, so this exact instance must be in the
            // list; if it is absent the result is -1 and the write at the end of this method
            // throws.
            var thisIdx              = bfList.IndexOf(this); 
            Blittable.IdxInGraph     = thisIdx;
            // Find child indicies for this control node
            int childMinIndex        = 0;
            // Only indices above 0 are kept, so a child missing from the list (-1) is dropped;
            // slot 0 is also dropped, which holds because slot 0 is the root and never a child.
            var childMinOp           = Children.Select(c => bfList.IndexOf(c)).Where(idx => idx > 0);
            var ordIterator          = childMinOp.GetEnumerator();
            // The first surviving index is taken as the minimum, which relies on children
            // appearing in list order. For children at 3, 5 and 9 the minimum is 3.
            if (ordIterator.MoveNext()) childMinIndex = ordIterator.Current;
            // A childless decorator stores 0 for its range.
            childMinIndex      = Children.Count == 0 ? 0 : childMinIndex;
            Blittable.ChildrenMinIndex = childMinIndex;
            int childMaxIndex        = 0;
            var childMaxOp           = Children.Select(c => bfList.IndexOf(c)).Where(idx => idx > 0);
            // Reversing and taking the first element gives the last child's index, which is 9 in
            // the example above.
            var revIterator          = childMaxOp.Reverse().GetEnumerator();
            if (revIterator.MoveNext()) childMaxIndex = revIterator.Current;
            childMaxIndex      = Children.Count == 0 ? 0 : childMaxIndex;
            Blittable.ChildrenMaxIndex = childMaxIndex;
            // Type is refreshed from the subclass so that a serialized Blittable with a stale Type
            // is corrected.
            Blittable.Type     = Type;
            // This writes the node back into its own slot, a no-op when found, and is reached only
            // after thisIdx has been validated by the earlier IndexOf.
            bfList[thisIdx] = this;
            foreach (var child in Children)
                child.PreprocessBlittable(graphDefinition, stateDefinition, bfList);
            return true;
        }
        
        /// <summary>
        /// Ensures that the sequence of decorators in the current state matches between a GraphDefinition and StateDefinition.
        /// </summary>
        /// <remarks>This method checks that the node type stored in the blittable of this decorator and of
        /// every decorator below it is the node's own type, and that every task below it passes its own check.</remarks>
        /// <param name="graphDefinition">The GraphDefinition containing the decorator sequence. Must not be null.</param>
        /// <param name="stateDefinition">The StateDefinition containing the decorator sequence to compare against. Must not be null and should represent the
        /// same logical state as graphDefinition.</param>
        /// <param name="bfList">A list of TaskNode objects representing the breadth-first search order to use for validation. If null, the search
        /// order defaults to the breadth-first order defined in stateDefinition.</param>
        /// <returns>true if no node in this subtree has a blittable that differs from the node.</returns>
        public bool CheckBlittableMismatch(GraphDefinition graphDefinition, StateDefinition stateDefinition, List<ITaskNode> bfList)
        {
            bfList ??= stateDefinition.GetBreadthFirstList();
            // The stored blittable's node type is compared with the one this decorator builds
            // now, so a serialized Blittable with a stale Type is a mismatch.
            if (Blittable.Type != CreateBlittable(bfList).Type) return false;
            // The first mismatch anywhere below this node decides the result.
            foreach (var child in Children)
                if (!child.CheckBlittableMismatch(graphDefinition, stateDefinition, bfList)) return false;
            return true;
        }

        void ITaskNode.RestoreFromSave(Graph graph, ITaskSaveData data, in TaskRestoreParameters parameters)
        {
            RestoreFromSave(graph, data, in parameters);
        }

        /// <summary>
        /// The interface exposes the protected abstract Type so that code outside the class
        /// hierarchy can read the node kind.
        /// </summary>
        TaskNodeType ITaskNode.Type => Type;
    }

    /// <summary>
    /// Represents a composite node that executes its child nodes in sequence until one fails or all succeed.
    /// </summary>
    /// <remarks>
    /// DecoratorSequence runs each child node in order, advancing to the next only if the current child
    /// succeeds. If any child fails, the sequence stops and reports failure. This pattern is commonly used in behavior
    /// trees to model ordered, dependent actions.
    /// </remarks>
    [Serializable]
    public class DecoratorSequence : Decorator
    {
        /// <summary>
        /// Sequence is only a type tag; the stepping behaviour lives in whatever system reads
        /// TaskNodeType.
        /// </summary>
        protected override TaskNodeType Type => TaskNodeType.Decorator_Sequence;
    }
    
    /// <summary>
    /// Represents a composite node that executes its child nodes in parallel as part of a hierarchical task structure.
    /// </summary>
    /// <remarks>
    /// DecoratorParallel evaluates all child nodes concurrently, aggregating their results according to
    /// the configured success policy. This pattern is commonly used in behavior trees to coordinate tasks that can
    /// progress independently. It is not suitable for scenarios requiring sequential execution semantics of child
    /// nodes.
    /// </remarks>
    [Serializable]
    public class DecoratorParallel : Decorator
    {
        protected override TaskNodeType Type => TaskNodeType.Decorator_Parallel;
    }
    
    /// <summary>
    /// Represents a decorator node that repeatedly executes its child node in a loop until a termination condition is
    /// met.
    /// </summary>
    /// <remarks>
    /// DecoratorLoop continues to execute its child node according to the configured looping behavior.
    /// It is typically used to model iterative or repetitive logic within a behavior tree or similar hierarchical
    /// structure.
    /// </remarks>
    [Serializable]
    public class DecoratorLoop : Decorator
    {
        protected override TaskNodeType Type => TaskNodeType.Decorator_Loop;
    }
}
