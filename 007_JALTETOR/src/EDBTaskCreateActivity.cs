using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine;
using Debug = System.Diagnostics.Debug;
using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <inheritdoc />
    /// <summary>
    /// A Blittable task that creates and executes an Activity when a task is run.
    /// </summary>
    
    [Serializable]
    public struct EDBTaskCreateActivity : ITaskComponent, IBufferElementData, IComponentTimer
    {
        /// <summary>
        /// How to transition if the activity was created.
        /// </summary>
        public TransitionBlittable TransitionOnSuccess;
        /// <summary>
        /// How to transition if there was an error when trying to create the activity.
        /// </summary>
        public TransitionBlittable TransitionOnFail;

        /// <summary>
        /// Where to store the created activity.
        /// </summary>
        public EntityBlittable StoreActivityTo;

        /// <summary>
        /// Should we join this activity?
        /// </summary>
        public bool Join;

        /// <summary>
        /// Always false, so the task is never kept running after it completes.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }
    }

    /// <summary>
    /// Definition for <see cref="EDBTaskCreateActivity"/>.
    /// </summary>
    [Serializable]
    public class TaskCreateActivityDefinition : TaskDefinition<EDBTaskCreateActivity>
    {
        /// <summary>
        /// Where to store the created activity.
        /// </summary>
        [SerializeReference]
        public DynamicEntity_Activity StoreActivityTo;

        /// <summary>
        /// The activity to spawn.
        /// </summary>
        [SerializeReference]
        public ActivityDefinition Definition;

        /// <summary>
        /// Should we join this activity?
        /// </summary>
        public bool Join;

        /// <summary>
        /// Copies the designer-set values into the blittable element. DefinitionUID and IdxInGraph
        /// are not set here.
        /// </summary>
        public override void CreateBlittable(ref EDBTaskCreateActivity element, GraphDefinition graph)
        {
            element.TransitionOnSuccess = CreateTransition(graph, SuccessEvent);
            element.TransitionOnFail = CreateTransition(graph, FailEvent);
            element.StoreActivityTo = StoreActivityTo.CreateBlittable();
            element.Join = Join;
        }

        /// <summary>
        /// The graph's transition out of this task's state on the event.
        /// </summary>
        private TransitionBlittable CreateTransition(GraphDefinition graph, StaticString ev) => graph.GetTransitionBlittable(ev, this);

        /// <summary>
        /// This task listens to no events.
        /// </summary>
        public override List<StaticString> GetEvents()
        {
            return null;
        }

        /// <summary>
        /// Designer checks only; the asserts are conditional on DEBUG and do not stop the graph
        /// from running.
        /// </summary>
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {            
            Debug.Assert(Definition != null, "Activity Definition is null");
            // A definition that allows zero instances can never be created, so the task would
            // always fail.
            Debug.Assert(Definition == null || Definition.MaxInstances > 0, $"Activity definition {Definition?.name} has an allowed instancesize of 0, this will never be able to run.");

            Debug.Assert(StoreActivityTo != DynamicEntity_Activity.None, "In order for this task to be of any value you need to StoreActivityTo (at least) one Activity Variable.");
            // The null check comes first so IsValidForEntityType is only called on a real
            // variable.
            Debug.Assert(StoreActivityTo == DynamicEntity_Activity.None || (StoreActivityTo as DynamicEntity_Activity).IsValidForEntityType(context.Name, context.GraphType), "The provided Dynamic Entity is not applicable to the graph definitions context");
        }

        /// <summary>
        /// The owner a create-activity task makes its activity for: the managed object (a
        /// character, say) behind the graph's entity.
        /// </summary>
        public static OwnerReference GetReference(EntityBlittable storeTo, Entity interactor, Entity graphEntity)
        {
            ManagedEntityDirectory.TryGetReference(graphEntity, out ManagedEntity managed);
            return new OwnerReference(managed as IActivityOwner);
        }

        /// <summary>
        /// An activity owner, possibly none.
        /// </summary>
        public readonly struct OwnerReference
        {
            public readonly IActivityOwner Owner;

            public OwnerReference(IActivityOwner owner) => Owner = owner;

            /// <summary>
            /// Creates the activity for the owner; fails with no owner or no definition.
            /// </summary>
            public (ActivityInstance, bool) TryCreateActivity(ActivityDefinition definition)
            {
                if (Owner == null || definition == null)
                    return (null, false);
                ActivityInstance activity = definition.Create(Owner);
                return (activity, activity != null);
            }
        }
    }

    /// <inheritdoc />
    /// <summary>
    /// Executes <see cref="EDBTaskCreateActivity"/>.
    /// </summary>
    
    public class ESExecuteTaskCreateActivity : ESExecuteTask<EDBTaskCreateActivity>, ISystemPauseWithGame
    {
        private List<CreationRequest> _requests;

        private EntityQuery _dependencies;
        private ProfilerMarker _profilerMarker;

        protected override void UpdateAll()
        {
            base.Entities.ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskCreateActivity> tasks) =>
            {
                ChangeExecutionState(graphEntity, ref graph, ref taskControls, in tasks);
            }).WithoutBurst().Run();

            void ChangeExecutionState(Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskCreateActivity> tasks)
            {
                var graphCopy = graph; // lambdas cannot capture the ref parameter
                graph.TraverseControl(ref taskControls, tasks, DataTask, (index, control, state, task) => Start(graphEntity, in graphCopy, task, ref control, ref state.Verb), () => graphCopy.Definition[graphEntity].Node?.DebugString);
            }
        }

        /// <summary>
        /// A successful creation only stores the activity; no transition is taken here. A failure
        /// takes the default transition with a false result.
        /// </summary>
        private void Start(Entity graphEntity, in ECGraph ecGraph, in EDBTaskCreateActivity task, ref EDBControlTask control, ref TransitionBlittable transition)
        {

            var reference = TaskCreateActivityDefinition.GetReference(task.StoreActivityTo, SCoreECSInteractor.EntityImpl, graphEntity);

            // The task's UID finds its definition, which holds the designer's activity; a UID with
            // no registered definition fails here instead of taking the fail path.
            var activityDefinition = task.GetDefinition<TaskCreateActivityDefinition>(graphEntity).Definition;

            // The activity is only stored when creation succeeds; on failure nothing is written to
            // the graph variable.
            var (activity, success) = reference.TryCreateActivity(activityDefinition);
            if (success)
            {
                StoreActivity(graphEntity, task.StoreActivityTo, activity);

            }
            else
            {
                transition.TransitionToDefault(graphEntity, false);
            }
        }


        /// <summary>
        /// Writes the created activity into the graph variable described by storeTo on this graph
        /// entity.
        /// </summary>
        private static void StoreActivity(Entity graphEntity, EntityBlittable storeTo, ActivityInstance activity)
        {
            Debug.Assert(BELLENO.Core.GOOSE.EntityHelper.SystemExists<SDBControlBlockExecutors>());
            var reference = BELLENO.Core.GOOSE.EntityHelper.GetSystem<SDBActivityBroker>();
            // With no broker system the activity is created but never stored, and no transition is
            // taken.
            if (reference == null)
            {
                return;
            }

            reference.SetEntityBlittable(activity,  storeTo, graphEntity);
        }

        private class CreationRequest
        {
            public ActivityDefinition Definition;
            public bool Join;
            public Entity GraphEntity;
            public IActivityOwner ActivityOwner;
            public EntityBlittable StoreTo;
        }
    }
}
