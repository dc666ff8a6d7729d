using System;
using BELLENO.Core.Entities;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Instructs BehaviorGraph how to locate connected nodes.
    /// </summary>
    [Serializable]
    public struct SNodeSearch
    {
        /// <summary>
        /// Which relation to search along, for example parent, root or children, starting from
        /// ReferenceEntity.
        /// </summary>
        public TargetType           FindAmong;
        public EntityBlittable      ReferenceEntity;
        /// <summary>
        /// When set, child searches descend through every matching level instead of stopping at
        /// direct children.
        /// </summary>
        public bool                 Recursive;
        public TargetFilterOptions  FilterOptions;
        // What the search looks for (None: no search).
        public NodeType             Type;

        /// <summary>
        /// Where the search starts (a NodeSearchBase): the graph itself or its blackboard.
        /// </summary>
        public int                  BaseSearch;

        /// <summary>
        /// Which of the graph's blackboards the search uses, counted from the graph's first one.
        /// </summary>
        public int                  UseIndex;

        public ITPSEnumerable<Node> SearchIn(Entity graphEntity) { return null; }

        /// <summary>
        /// The node the search starts from.
        /// </summary>
        public Node Node => ReferenceEntity.Component.Node;

        /// <summary>
        /// Adds to results the nodes this search finds (among availableNodes, when given) and returns
        /// how many were added. What a reference node finds is kept in cache for later searches.
        /// </summary>
        public int Get(Unity.Entities.World world, BELLENOList<Node> availableNodes, System.Collections.Generic.Dictionary<Node, BELLENOList<Node>> cache, BELLENOList<Node> results)
        {
            Node reference = Node;
            if (reference == null)
                return 0;
            if (!cache.TryGetValue(reference, out BELLENOList<Node> found))
            {
                reference.GetRecipientList(this, ref found, true);
                cache[reference] = found;
            }
            int added = 0;
            foreach (Node node in found)
                if (availableNodes == null || availableNodes.Contains(node))
                {
                    results.Add(node);
                    added++;
                }
            return added;
        }

        /// <summary>
        /// The one entity the search names: the graph's own entity for a Self search (when
        /// includeSelf), else the reference entity; false when there is none.
        /// </summary>
        public bool GetSingle(Entity graphEntity, out Entity entity, bool includeSelf)
        {
            entity = FindAmong == TargetType.Self ? (includeSelf ? graphEntity : Entity.Null) : ReferenceEntity.StaticValue;
            return entity != Entity.Null;
        }

        /// <summary>
        /// Refills results with the nodes this search finds from baseNode (none without one).
        /// </summary>
        public void ExecuteSearch(ref BELLENOList<Node> results, Node baseNode)
        {
            results ??= new BELLENOList<Node>();
            results.Clear();
            baseNode?.GetRecipientList(this, ref results, true);
        }
    }

    /// <summary>
    /// Instructs BehaviorGraph how to locate connected nodes.
    /// </summary>
    [Serializable]
    public struct NodeSearch : IBlittable<SNodeSearch>
    {
        public  TargetType          FindAmong;

        /// <summary>
        /// The index of the state the search targets (StateNoneIndex for the task's own state),
        /// and the state indices leading to it from the graph's root.
        /// </summary>
        public int                  Number;
        public int[]                Path;

        /// <summary>
        /// Keeps data saved under the old field name Target loading into this field.
        /// </summary>
        [UnityEngine.Serialization.FormerlySerializedAs("Target")]
        [UnityEngine.SerializeReference]
        public DynamicEntity        ReferenceEntity;


        public TargetFilterOptions  FilterOptions;
        public bool                 Recursive;

        // What the search looks for, and which character or object it takes.
        public NodeType             Type;
        public CharacterSearch      CharacterNodeSearch;
        public IntermediateSearch   IntermediateNodeSearch;

        /// <summary>
        /// Where an activity search looks: the current activity's graph, the stack of active
        /// activities (top down or bottom up), or every activity.
        /// </summary>
        public enum ActivityScope
        {
            CurrentActivityGraph,
            Stack,
            StackBottomUp,
            Global
        }

        /// <summary>
        /// True while no reference entity is set.
        /// </summary>
        public bool Unassigned => ReferenceEntity == null;

        public void ValidateData(ITaskDefinition owningTask, GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

        /// <summary>
        /// Validates the search for the task; a validation that fails (or an exception already met,
        /// when given) is raised on the task as an error under the field's name.
        /// </summary>
        public void TryValidation(ITaskDefinition owningTask, GraphDefinition context, StateDefinition state, string name, string errorMessage, SNode.ValidationException exception)
        {
            try
            {
                if (exception != null)
                    throw exception;
                ValidateData(owningTask, context, state, true);
            }
            catch (Exception e)
            {
                owningTask.RaiseValidation($"{errorMessage} ({name}): {e.Message}", context, state, true, Logging.LogLevel.Error);
            }
        }

        /// <summary>
        /// Produces the compact SNodeSearch form; it currently returns an all-default value.
        /// </summary>
        public SNodeSearch CreateBlittable()
        {
            return default;
        }

        /// <summary>
        /// The compact form with the reference entity resolved against graph.
        /// </summary>
        public SNodeSearch ToBlittable(GraphDefinition graph)
        {
            return new SNodeSearch
            {
                FindAmong = FindAmong,
                ReferenceEntity = ReferenceEntity != null ? ReferenceEntity.GetEntity(graph) : default,
                Recursive = Recursive,
                FilterOptions = FilterOptions,
                Type = Type
            };
        }
    }
}
