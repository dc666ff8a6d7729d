/*
 * Drives the play-dynamic-interaction graph task through the DynamicInteractionManager singleton.
 * Each update, while that singleton exists, the current task of every graph is ticked on the main
 * thread without Burst. Tick polls the manager with the request id stored on the graph's managed
 * component. On the master machine, Start picks a fallback item that no activity of the graph
 * already uses and requests an interaction for it; a rejected result later kills the task. A
 * static join/leave event, hooked in Register, forwards each actor to each running activity of the
 * graph.
 */
using System.Collections.Generic;
using System.Linq;
using Unity.Entities;
using Unity.Jobs;
using Unity.Mathematics;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
    public class ESExecuteTaskPlayDynamicInteraction : ESExecuteTask<EDBTaskPlayDynamicInteraction>, ISystemPauseWithGame
    {
        /// <summary>
        /// Holds one request per activity-actor pair from the most recent join or leave event.
        /// </summary>
        private List<JoinRequest> _requests = new List<JoinRequest>();
        
        /// <summary>
        ///     Implement per-task update logic here
        /// </summary>
        protected override void UpdateAll()
        {
            // Read once per update and passed into every Tick. With no manager, no graph is ticked
            // this frame.
            var dynamicInteractionManager = DynamicInteractionManager.Instance;

            if (dynamicInteractionManager == null)
                return;

            // Matches only graphs that also carry the managed ECTaskDynamicInteractionManaged
            // component. WithoutBurst is required because managed class components cannot be used
            // in Burst code.
            Entities.ForEach((Entity graphEntity, ECTaskDynamicInteractionManaged dynamicInteraction, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskPlayDynamicInteraction> tasks) =>
            {
                // Only the task at CurrentTaskIndex is ticked, and ElementAt gives a reference so
                // control changes land in the buffer. For example, index 2 ticks tasks[2] and
                // edits taskControls[2].
                Tick(graphEntity, in graph, dynamicInteractionManager, dynamicInteraction,
                     tasks[graph.CurrentTaskIndex], ref taskControls.ElementAt(graph.CurrentTaskIndex), ref graph.Transition);
            }).WithoutBurst().Run();
        }

        /// <summary>
        /// Pairs an actor with the activity instance it was asked to join or leave.
        /// </summary>
        class JoinRequest
        {
            public Actor            Actor;
            public ActivityInstance Activity;
        }

        /// <summary>
        /// Resets the managed interaction state for the graph's current task. Only the master
        /// machine goes on to request an interaction; other machines leave the control Running with
        /// no new request id.
        /// </summary>
        static void Start(Entity                          graphEntity,
                                                  in  ECGraph                     ecGraph,
                          DynamicInteractionManager       interactionManager,
                          ECTaskDynamicInteractionManaged dynamicInteraction,
                                                  in  EDBTaskPlayDynamicInteraction task,
                          ref                             EDBControlTask          control)
        {
            control.state                       = ETaskStateFlags.Running;
            dynamicInteraction.idxControlTask   = ecGraph.CurrentTaskIndex;
            dynamicInteraction.interactionState = EActorActivityInteractionState.None;
            dynamicInteraction.actorInteraction = default;

            if (interactionManager.IsMasterMachine() == false)
                return;

            var item = ChooseItem(graphEntity, task);

            // If every fallback is busy or the list is empty, the task is killed instead of
            // requesting.
            if (item == null)
            {
                Debug.LogWarning(
                                 $"ESExecuteTaskPlayDynamicInteraction.Start(): Choose item returned null. Aborting interaction (no fallbacks set)");
                control.state = ETaskStateFlags.Killed;
                return;
            }

            // The manager writes out the id that Tick later uses to poll for the result.
            interactionManager.RequestDynamicInteractionForActivity(item.Id, out dynamicInteraction.requestId);

            // Clears joiners left over from any earlier run on this component.
            dynamicInteraction.joiningActors.Clear();
        }

        /// <summary>
        /// Returns the first fallback item whose UID matches no activity found for the graph, or
        /// null if all match or none are listed. For example, fallbacks [A, B] with A already an
        /// activity yields B.
        /// </summary>
        static GameItemDefinition ChooseItem(Entity graphEntity, in EDBTaskPlayDynamicInteraction task)
        {
            // Disposed when the method exits, including on the early return inside the loop.
            using var activities = DynamicInteractionManager.GetActivitiesForGraph(graphEntity);

            foreach (uint uid in task.fallbackInteractableItems)
            {
                if (activities.Any(activity => activity.Value.activityUID == uid))
                    continue; // skip any activities that are busy

                return ContentManager.Instance.Get<GameItemDefinition>(uid);
            }

            return null;
        }
        
        /// <summary>
        /// Does nothing until the manager reports the request finished. A rejection then kills the
        /// task and selects transition result 1; any other result leaves the control state
        /// unchanged and selects result 0.
        /// </summary>
        void Tick(Entity                          graphEntity,
                                          in  ECGraph                     ecGraph,
                  DynamicInteractionManager       interactionManager,
                  ECTaskDynamicInteractionManaged dynamicInteraction,
                                          in  EDBTaskPlayDynamicInteraction task,
                  ref                             EDBControlTask          control,
                  ref                                     TransitionBlittable     transition)
        {
            if (interactionManager.IsInteractionFinished(dynamicInteraction.requestId, out var result) == false)
                return;

            if (result == EInteractionResult.Rejected)
            {
                // kill this graph
                control.state     = ETaskStateFlags.Killed;
                transition.result = RDefinition_StateTransition.EResult.TransitionParameterResult1;
                
                return;
            }
            
            // end this task
            transition.result = RDefinition_StateTransition.EResult.TransitionParameterResult0;
        }

        /// <summary>
        /// Subscribes to a static event, so DeRegister must run to unsubscribe; otherwise the event
        /// keeps a reference to this system.
        /// </summary>
        public override void Register()
        {
            base.Register();

            DynamicInteractionManager.OnJoinLeaveExecuteTaskRequested += OnJoinLeaveExecuteTaskRequested;
        }

        // runs each time an actor requests to join or leave
        void OnJoinLeaveExecuteTaskRequested(IReadOnlyCollection<Actor> inActors, bool inIsJoin, Entity graphEntity)
        {
            // get all running play dynamic 
            using var activityInstances =  DynamicInteractionManager.GetActivitiesForGraph(graphEntity, EActivityRuntimeState.Running);

            // Only the requests of the latest join or leave are kept.
            _requests.Clear();

            // Each running activity gets one request per actor, so 2 activities and 3 actors
            // produce 6 requests.
            foreach (var activityInstance  in activityInstances)
            {
                foreach (var actor in inActors)
                {
                    var joinRequest = new JoinRequest
                    {
                        Activity = activityInstance.Value,
                        Actor    = actor
                    };

                    // Requests are appended here and cleared at the start of the next join or
                    // leave.
                    _requests.Add(joinRequest);

                    // inIsJoin selects join or leave for every pair sent in this call.
                    DynamicInteractionManager.Instance.RequestActorInteraction(activityInstance.Value,
                                                                               actor,
                                                                               inIsJoin
                                                                                   ? EActorActivityInteractionType.ActorJoin
                                                                                   : EActorActivityInteractionType.ActorLeave);
                }
            }
        }

        public override void DeRegister()
        {
            // Unsubscribes before calling base.DeRegister, the reverse of Register's order.
            DynamicInteractionManager.OnJoinLeaveExecuteTaskRequested -= OnJoinLeaveExecuteTaskRequested;

            base.DeRegister();
        }
    }
}
