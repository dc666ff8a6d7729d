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

        public ITPSEnumerable<Node> SearchIn(Entity graphEntity) { return null; }
    }

    /// <summary>
    /// Instructs BehaviorGraph how to locate connected nodes.
    /// </summary>
    [Serializable]
    public struct NodeSearch : IBlittable<SNodeSearch>
    {
        public  TargetType          FindAmong;

        /// <summary>
        /// Keeps data saved under the old field name Target loading into this field.
        /// </summary>
        [UnityEngine.Serialization.FormerlySerializedAs("Target")]
        [UnityEngine.SerializeReference]
        public DynamicEntity        ReferenceEntity;


        public TargetFilterOptions  FilterOptions;
        public bool                 Recursive;

        /// <summary>
        /// True while no reference entity is set.
        /// </summary>
        public bool Unassigned => ReferenceEntity == null;

        public void ValidateData(ITaskDefinition owningTask, GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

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
                FilterOptions = FilterOptions
            };
        }
    }
}
