/*
 * Declares a matchmaking-end task system together with the runtime and authoring halves of a
 * find-activity task. TaskFindActivityDefinition is the serializable authoring class, and its
 * CreateBlittable fills an EDBTaskFindActivity element by reference. That element holds only
 * blittable values such as transitions, entities, a search position, a name hash and a radius.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    public class ESExecuteTaskEndMatchmaking : ESExecuteTask<EDBTaskEndMatchmaking>, ISystemPauseWithGame
    {
        /// <summary>
        /// Per-entity lookup of ECSocialMatch components; ComponentDataFromEntity gives indexed
        /// access to that component by Entity.
        /// </summary>
        private ComponentDataFromEntity<ECSocialMatch> _cfeSocial;

        protected override void OnCreate()
        {
        }

        protected override void UpdateAll()
        {
        }
    }

    /// <summary>
    /// Implements IBufferElementData, so one entity can carry several of these task entries in a
    /// dynamic buffer.
    /// </summary>
    [Serializable]
    public struct EDBTaskFindActivity : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public TransitionBlittable TransitionOnSuccess;

        public TransitionBlittable TransitionOnFail;

        public EntityBlittable StoreActivityTo;

        public EntityBlittable InFloorArea;

        public EntityBlittable SearchTarget;

        public Vector3Blittable SearchPosition;

        public int NameHash;

        public SelectMethod Method;

        public float Radius;

        /// <summary>
        /// Where the activity is searched for, and the filter it must pass.
        /// </summary>
        public BELLENO.Core.GOOSE.NodeSearch.ActivityScope Search;

        public struct ActivityFilter
        {
            public BELLENO.Core.GOOSE.TargetFilterOptions Filter;
        }

        public ActivityFilter Filter;

        /// <summary>
        /// Fixed at false through default(bool).
        /// </summary>
        public bool KeepRunningIfComplete
        {
            get
            {
                return default(bool);
            }
        }

        /// <summary>
        /// field: SerializeField makes Unity serialize the auto-property's backing field, which it
        /// would otherwise skip.
        /// </summary>
        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID
        {
            get;
            set;
        }

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph
        {
            get;
            set;
        }

        /// <summary>
        /// Has no field: SerializeField, so Unity does not serialize this timer's value.
        /// </summary>
        [CreateProperty]
        public float UpdateTimer
        {
            get;
            set;
        }
    }

    [Serializable]
    public class TaskFindActivityDefinition : TaskDefinition<EDBTaskFindActivity>
    {
        /// <summary>
        /// SerializeReference lets Unity store a subclass instance polymorphically in this field.
        /// </summary>
        [SerializeReference]
        public DynamicEntity_Activity StoreActivityTo;

        public SelectMethod Method;

        [SerializeReference]
        public StaticFloat Radius;

        [SerializeReference]
        public DynamicEntity SearchTarget;

        [SerializeReference]
        public IVector3 SearchPosition;

        [SerializeReference]
        public DynamicEntity_Location InFloorArea;

        [SerializeReference]
        public StaticString NameMatch;

        /// <summary>
        /// Takes the runtime element by ref, so the definition writes into it in place rather than
        /// returning a copy.
        /// </summary>
        public override void CreateBlittable(ref EDBTaskFindActivity element, GraphDefinition graph)
        {
        }

        public override List<StaticString> GetEvents()
        {
            return null;
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
