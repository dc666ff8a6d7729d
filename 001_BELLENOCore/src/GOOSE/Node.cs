using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
#if !UNITY_SERVER
using BELLENO.Core.UI;
#endif
using BELLENO.Core.Utils;
using BELLENO.Core.Entities;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using static BELLENO.Core.Utils.DebugWindowManager;
using Debug = UnityEngine.Debug;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// BELLENO.Node is an abstract class for the various nodes that make up a behavior tree. These nodes are loaded within a
    /// Graph. The Graph describes the behavior tree. This lets us keep a data representation of what should be
    /// executing, as well as decouple nodes from an execution unit such as a coroutine.
    ///
    /// Nodes represents a small discrete chunk of functionality. It might perform something, or delegate to its
    /// children. The graph visits each of its nodes to build a tree of tasks, and then those tasks are executed.
    /// </summary>
    public abstract class Node : ManagedEntity, INodeSearchHost, IDisplayDebugInfo
    {
        // A fake list used for caching
        private static List<Node> _exploredNodes = new List<Node>();
        public bool debug;

        // This node's children in the behavior tree, and it's parent.
        private BELLENOList<Node> _children = new BELLENOList<Node>();
        private Node          _parent;

        private static List<StateNode>      _stateNodes;
        private static List<TransitionEdge> _transitions;
        private static Vector2              _offset;
        private static float                _zoom;
        private static bool                 _toggleHelp;

        public static GraphEditorConfig Config;
        public static GUIStyle          NodeTitleStyle;
        public static GUIStyle          NodeDescStyle;
        public static GUIStyle          PortInStyle;
        public static GUIStyle          PortOutStyle;
        public static GUIStyle          NodeTaskStyle;

        public abstract void DisplayDebugLink(DebugWindow window, string prefix = "", string suffix = "");

        #region Connected Node Search Info

        /// <summary>
        /// The graph that this node is part of. A node may only be part of one graph but may have multiple instances
        /// in a behavior tree.
        /// </summary>
        public Graph Graph { get; private set; }

        /// <summary>
        /// The world the node's entity lives in.
        /// </summary>
        public Unity.Entities.World World => BELLENO.Core.Entities.EntityManager.World;

        /// <summary>
        /// The node component that points at the given graph entity.
        /// </summary>
        public static ECNode CreateFromEntity(Entity graphEntity) => new ECNode { GraphEntity = graphEntity };

        /// <summary>
        /// The definition of the graph the node runs, if any.
        /// </summary>
        public GraphDefinition GraphDef => Graph?.Definition;

        /// <summary>
        /// Some nodes are physical. Other aren't. Physical nodes can interact with the game world, such as tasks that
        /// spawn an animated character that performs an action.
        /// </summary>
        public virtual bool IsPhysical => false;

        /// <summary>
        /// Index of the node this node's outgoing transition leads to; -1 while it has none.
        /// </summary>
        public int TransitionToNode { get; set; } = -1;

        /// <summary>
        /// Whether the node's entity carries a component of type T.
        /// </summary>
        public bool HasComponent<T>() => EntityAlive && EntityManager.HasComponent<T>(Entity);

        /// <summary>
        /// The group the node belongs to: itself when it is one, else its nearest group ancestor.
        /// </summary>
        public BELLENO.Core.GOOSE.Group Group
        {
            get
            {
                for (Node node = this; node != null; node = node.Parent)
                    if (node is BELLENO.Core.GOOSE.Group group)
                        return group;
                return null;
            }
        }

        /// <summary>
        /// The node's entity with the definition of the graph it runs; null without an entity.
        /// </summary>
        public BlittedEntity? Blitted => Entity != Entity.Null ? new BlittedEntity(Entity, GraphDef != null ? GraphDef.ID : 0) : null;

        /// <summary>
        /// Logs a message about this node while its debug flag is set.
        /// </summary>
        public void LogDebug(string message)
        {
            if (debug)
                Debug.Log($"{DebugString}: {message}");
        }

        /// <summary>
        /// This sets up an entity within the ECS environment that this node can represent. The associated entity will
        /// be [loosely] kept in sync with this node's values.
        /// </summary>
        public virtual void CreateEntity() { }

        public override void  Destroy()
        {
            base.Destroy();

            DestroyEntityInternal();
        }

        protected virtual bool DestroyEntityInternal() => false;

        /// <summary>
        /// Adds a child to this node and informs the child of this node's presence.
        /// </summary>
        private void AddChild(Node child) => _children.AddUnique(child);

        private void RemoveChild(Node child)
        {
            _children.Remove(child);
            child._parent = null;
        }

        /// <summary>
        /// Nodes are informed when a value that affects them is modified through the editor window, at runtime by a
        /// task, or by another node. This will typically result in a longer recursive notification.
        /// </summary>
        private void SetDirty()
        {
            Graph.cachedRecipients.Remove(this);
            OnDirty();
        }

        /// <summary>
        /// Called when a node is modified in the GOOSE editor, modified by a task, or BehaviorGraph, or via SNotify.
        /// </summary>
        public virtual void OnDirty() { }

        /// <summary>
        /// A node's children are its descendant in the behavior tree.
        /// </summary>
        public IReadOnlyListNoAlloc<Node> Children => _children;

        /// <summary>
        /// A copy of the children, for walking them while the tree may change.
        /// </summary>
        public List<Node> ChildrenNodes => new List<Node>(_children);

        /// <summary>
        /// True while the node's entity exists.
        /// </summary>
        protected bool EntityAlive => Entity.Exists();

        /// <summary>
        /// The entity manager of the world the node's entity lives in.
        /// </summary>
        protected Unity.Entities.EntityManager EntityManager => World.EntityManager;

        /// <summary>
        /// A node's parent is entity that precedes it in the behavior tree.
        /// </summary>
        public Node Parent
        {
            get => _parent;
            set
            {
                _parent?.RemoveChild(this);
                _parent = value;
                _parent?.AddChild(this);
            }
        }

        private int PhysicalChildrenCount() => RecursiveChildrenCount(true);

        private int ChildrenCount(bool physicalOnly = false)
        {
            if (!physicalOnly) return _children.Count;

            int count = 0;
            for (int i = 0; i < _children.Count; i++)
                if (_children[i].IsPhysical)
                    count++;
            return count;
        }

        public int RecursiveChildrenCount(bool physicalOnly = false)
        {
            int count = ChildrenCount(physicalOnly);
            for (int i = 0; i < _children.Count; i++)
                count += _children[i].RecursiveChildrenCount(physicalOnly);
            return count;
        }

        public bool RecursiveContains(Node node)
        {
            for (int i = 0; i < _children.Count; i++)
            {
                Node child = _children[i];
                if (child == node) return true;
                if (child.RecursiveContains(node)) return true;
            }

            return false;
        }

        public Node GetRoot() => _parent == null ? this : _parent.GetRoot();

        /// <summary>
        /// Finds a registered node by its name.
        /// </summary>
        public static bool TryFind(string name, out NodeEntity result)
        {
            foreach (ManagedEntity managed in ManagedEntityDirectory.All)
                if (managed is Node node && node.Name == name)
                {
                    result = new NodeEntity(node);
                    return true;
                }
            result = default;
            return false;
        }

        public void RecursiveListChildren(BELLENOList<Node> list)
        {
            for (int i = 0; i < _children.Count; i++)
            {
                Node child = _children[i];
                list.AddUnique(child);

                child.RecursiveListChildren(list);
            }
        }

        /// <summary>
        /// <para>Collects a node's children (not the node)</para>
        /// </summary>
        /// <param name="filterOptions"></param>
        /// <param name="children"></param>
        public void GetChildren(TargetFilterOptions filterOptions, ref BELLENOList<Node> children)
        {
            children ??= new BELLENOList<Node>();
            for (int j = 0; j < _children.Count; j++)
            {
                children.AddUnique(_children[j]);
            }
        }

        public Node GetParent(TargetFilterOptions filterOptions) => Parent;

        public Node GetRoot(TargetFilterOptions filterOptions) => GetRoot();

        public void GetRecipientList(SNodeSearch search,
                                     ref BELLENOList<Node> recipients,
                                     bool includeSelf = false,
                                     ComponentType filterAnythingType = default)
        {
            recipients ??= new BELLENOList<Node>();
            var comp = search.ReferenceEntity.Component;
            TargetType target = search.FindAmong;
            if (target == TargetType.Entity)
            {
                if (BELLENO.Core.Entities.EntityManager.Active.HasComponent(search.ReferenceEntity.StaticValue, filterAnythingType))
                    recipients.AddUnique(this);
                return;
            }

            Node refNode = comp.Node;
            if (refNode == null)
                throw new NullReferenceException($"Cannot find {target} from null node data");

            TargetFilterOptions options = search.FilterOptions;
            if (target == TargetType.Local)
            {
                if (includeSelf && options.Matches(this))
                    recipients.AddUnique(refNode);
            }
            else if (target == TargetType.Root)
            {
                Node root = refNode.GetRoot();
                if (includeSelf && options.Matches(root))
                    recipients.AddUnique(root);
                else if (!includeSelf)
                    Debug.LogError("You must include self if specifying root");
            }
            else if (target == TargetType.Parent)
            {
                if (includeSelf && options.Matches(refNode.Parent))
                    recipients.AddUnique(refNode.Parent);
            }
            else if (target == TargetType.AllChildren)
            {
                _exploredNodes.Clear();
                if (!includeSelf)
                    _exploredNodes.Add(this);
                else if (options.Matches(this))
                    recipients.AddUnique(refNode);

                RecursiveGetChildrenFrom(refNode, search, ref recipients);
            }
            else if (target == TargetType.ChildrenOnly)
            {
                if (search.Recursive)
                    RecursiveGetChildrenFrom(refNode, search, ref recipients);
                else
                {
                    GetChildren(options, ref recipients);
                }
            }
        }

        private void RecursiveGetChildrenFrom(Node node, SNodeSearch search, ref BELLENOList<Node> recipients)
        {
            if (_exploredNodes.Contains(node))
                return;
            _exploredNodes.Add(node);
            if (search.FilterOptions.Matches(node))
                recipients.AddUnique(node);

            for (var i = 0; i < node.Children.Count; i++)
            {
                Node nodeChild = node.Children[i];
                if (!search.FilterOptions.Matches(nodeChild))
                    continue;

                if (search.Recursive)
                    RecursiveGetChildrenFrom(nodeChild, search, ref recipients);
                else
                    recipients.AddUnique(nodeChild);
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Notifies a graph that something it wants to hear about has happened. This is really useful for reactionary
        /// graphs and for doing transition checks.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="highPriority"></param>
        /// <param name="commandBuffer"></param>
        public void NotifyGraph(string message, bool highPriority = false, EntityCommandBuffer? commandBuffer = null)
        {
            if (highPriority)
                Graph.Queue(message, commandBuffer);
            else
                Graph.ImmediateNotify(message, commandBuffer);
        }

        /// <summary>
        /// Notifies a graph of an event identified by its hash.
        /// </summary>
        /// <param name="eventHash"></param>
        /// <param name="highPriority"></param>
        /// <param name="commandBuffer"></param>
        public void NotifyGraph(int eventHash, bool highPriority = false, EntityCommandBuffer? commandBuffer = null)
        {
            if (highPriority)
                Graph.Queue(eventHash, commandBuffer);
            else
                Graph.ImmediateNotify(eventHash, commandBuffer);
        }

        #endregion

        public NodeSaveData SaveNode()
        {
            return default;
        }

        public virtual void RestoreFromSave(in NodeSaveData saveData, in ManagedEntityDictionary entities, in GraphDefinition graphDef) { }

        public virtual void OnGraphEnded() { }
    }
}
