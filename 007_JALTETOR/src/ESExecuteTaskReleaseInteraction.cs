/*
 * Runs release-interaction tasks for enabled graphs in two phases. During the entity loop, each
 * ready task's control entry is deferred, and Start either exits the character's interaction,
 * marks the character with SocialEnd, or ends the control at once. For each task that gets past
 * these checks, a DeferredRelease holding the interaction from before the exit is queued in the
 * shared static cache. Graphs that are not yet ticking aggressively are flagged, and an
 * ECTagWakeUp is queued through a command buffer that is played back after the loop. After
 * playback, each queued interaction is finished and its group data is exited, the character's
 * Social component is removed where requested, and the whole list is passed to
 * Interaction.FinishList.
 */
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Jobs;
using Unity.Mathematics;
using System.Runtime.CompilerServices;
using Unity.Profiling;
using System.Collections.Generic;
using System.Text;
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using System.Runtime.InteropServices;
using BELLENO.Core.Entities;
using BELLENO.Core.Logging;
using BELLENO.Core.Simulation.Interaction;
namespace JALTETOR
{
    /// <summary>
    /// Orders this system after ESExecuteTaskAddInteraction within each update.
    /// </summary>
    [UpdateAfter(typeof(ESExecuteTaskAddInteraction))]
    public class ESExecuteTaskReleaseInteraction : ESExecuteTask<EDBTaskReleaseInteraction>, ISystemPauseWithGame
    {
        /// <summary>
        /// Static, so one list is shared by every instance of this system; UpdateAll creates it on
        /// first use and clears it at the start of each update, so it holds only that update's
        /// releases.
        /// </summary>
        private static List<DeferredRelease> _cache;

        private List<ProfilerMarker> _profile;

        /// <summary>
        /// One queued release, holding the character, the interaction it was in before Start ran,
        /// and which exits the second phase applies.
        /// </summary>
        private class DeferredRelease
        {
            public Entity Character;

            public InteractionInstance Interaction;

            /// <summary>
            /// When true, the second phase also ends the interaction's execution as a success
            /// before adding it to the finish list.
            /// </summary>
            public bool ExitGraph;

            /// <summary>
            /// When true and the character still has a Social component, the second phase calls
            /// Social.OnRemoving and then removes the component.
            /// </summary>
            public bool ExitSocialGroup;
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            int markerCapacity = 2;
            _profile = new List<ProfilerMarker>(markerCapacity);
        }

        protected override void UpdateAll()
        {
            base.UpdateAll();
            if (_cache == null)
            {
                _cache = new List<DeferredRelease>(48);
            }
            _cache.Clear();
            // Collects wake-up tags during the loop; it is played back and disposed only after the
            // loop has finished.
            var ecb = new EntityCommandBuffer(Allocator.Temp);

            // WithoutBurst and Run keep the loop on the main thread, which the managed _cache
            // list, the EntityManager calls and Start require.
            Entities
                .WithAll<EnabledTask>()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskReleaseInteraction> tasks) =>
                {
                    for (int i = 0; i < tasks.Length; ++i)
                    {
                        var task = tasks[i];
                        // Frame time is divided by the graph's TimeScale, a zero scale gives 0 and
                        // a negative scale counts as 1. For example, DeltaTime 0.02 with TimeScale 2
                        // gives 0.01, and with TimeScale -1 it gives 0.02.
                        if (!taskControls[task.IdxInGraph].ReadyCheck(World.Time, (graph.TimeScale == 0 ? 0f : World.Time.DeltaTime / (graph.TimeScale > 0 ? graph.TimeScale : 1.0f)), task.KeepRunningIfComplete))
                        {
                            continue;
                        }

                        // The deferred control is written back before Start, which gets a ref to
                        // this updated entry and may end it.
                        taskControls[task.IdxInGraph] = taskControls[task.IdxInGraph].DeferExecute(graph.TimeScale);

                        // characterData is a copy taken before Start, so the interaction stored below is
                        // the one current before ExitInteraction.
                        var characterData = EntityManager.GetComponentData<Char>(task.Character.StaticValue);
                        Social socialGroup = default(Social);

                        // ExitGraph takes precedence: ExitSocialGroup is then handled inside Start
                        // and carried in the queued release, with no group check made here.
                        if (task.ExitGraph)
                        {
                            Start(graphEntity, ref graph, ref task, ref taskControls.ElementAt(task.IdxInGraph));
                            DeferredRelease release = new DeferredRelease()
                            {
                                Character = task.Character.StaticValue,
                                ExitGraph = true,
                                ExitSocialGroup = task.ExitSocialGroup,
                                Interaction = characterData.CurInteraction
                            };
                            _cache.Add(release);
                        }
                        else if (task.ExitSocialGroup)
                        {
                            // With no social group, nothing is queued, Start is not called and the
                            // control is ended here as a success.
                            if (!characterData.TryGetInSocialGroup(out socialGroup))
                            {
                                if (Log.IsAnyEnabled)
                                {
                                    task.LogWithTime(character: characterData.GUIDName, msg: "Not exiting social group, can't found social group");
                                }
                                taskControls.ElementAt(task.IdxInGraph).EndExecute(World.Time, success: true);
                                continue;
                            }
                            else
                            {
                                // Start repeats the Social lookup, and on this path it adds
                                // SocialEnd without ending the control.
                                Start(graphEntity, ref graph, ref task, ref taskControls.ElementAt(task.IdxInGraph));
                                var release = new DeferredRelease
                                {
                                    Character = task.Character.StaticValue,
                                    ExitGraph = false,
                                    ExitSocialGroup = true,
                                    Interaction = characterData.CurInteraction
                                };
                                _cache.Add(release);
                            }
                        }
                        else
                        {
                            // With both flags false, nothing is queued, Start is not called and
                            // the control ends as a success.
                            if (Log.IsAnyEnabled)
                            {
                                task.LogWithTime(character: characterData.GUIDName, msg: "Release task had both exit graph and exit social group false");
                            }
                            taskControls.ElementAt(task.IdxInGraph).EndExecute(World.Time, success: true);
                            continue;
                        }

                        // Reached only after a release was queued; the first such task in a graph
                        // turns on aggressive ticking and queues a wake-up tag stamped with the
                        // elapsed time, while later tasks find the flag already set.
                        if (!graph.AggressiveTickEnabled)
                        {
                            graph.AggressiveTickEnabled = true;
                            var graphAggressiveToken = new ECTagWakeUp
                            {
                                StartTime = (float)World.Time.ElapsedTime
                            };
                            ecb.AddComponent(graphEntity, graphAggressiveToken);
                        }
                    }
                }).WithoutBurst().Run();
            ecb.Playback(EntityManager);
            ecb.Dispose();

            // Second phase, run after playback so the loop's structural changes are applied before
            // interactions are finished.
            if (_cache.Count > 0)
            {
                List<InteractionInstance> list = new List<InteractionInstance>(_cache.Count);
                foreach (var current in _cache)
                {
                    // Finish is called on every queued interaction, while EndExecute is added only
                    // for graph exits, using the elapsed time as a float.
                    current.Interaction.Finish();
                    InteractionInstance interaction = current.Interaction;
                    if (current.ExitGraph)
                    {
                        interaction.EndExecute( (float)base.World.Time.ElapsedTime, success: true);
                    }
                    list.Add(interaction);
                    InteractionUtils.ExitAllGroupData(interaction);
                    Social social;
                    // Social is looked up again at this point, and when the character no longer
                    // has it, OnRemoving and the removal are both skipped.
                    if (current.ExitSocialGroup && current.Character.TryGetComponentData<Social>(out social))
                    {
                        // OnRemoving is called with the component still present, before
                        // RemoveComponent deletes it.
                        BELLENO.Core.Simulation.Interaction.Social.OnRemoving( current.Character, social, base.EntityManager);
                        base.EntityManager.RemoveComponent<Social>(current.Character);
                    }
                }
                // Uses the main simulation world's time, as ExitInteraction in Start does, rather
                // than this system's World time.
                BELLENO.Core.Simulation.Interaction.Interaction.FinishList( list,  BELLENOStatics.MainSimWorld.Time);
            }
        }

        /// <summary>
        /// With ExitGraph set, it exits the interaction and then ends the control as a success; if
        /// ExitSocialGroup is also set, a missing Social ends the control as a failure, and a found
        /// one gets SocialEnd with the control left running. With only ExitSocialGroup set, a
        /// missing Social ends the control as a success, and a found one gets SocialEnd. With
        /// neither flag set, it logs and ends the control as a success.
        /// </summary>
        private void Start(Entity graphEntity, [In] ref ECGraph ecGraph, [In] ref EDBTaskReleaseInteraction task, ref EDBControlTask control)
        {
            if (task.ExitGraph)
            {
                if (Log.IsAnyEnabled)
                {
                    task.LogWithTime(character: base.EntityManager.GetComponentData<Char>(task.Character).GUIDName, msg: "Exiting interaction");
                }
                BELLENO.Core.Simulation.Interaction.Interaction.ExitInteraction(task.Character, BELLENOStatics.MainSimWorld.Time);
                if (task.ExitSocialGroup)
                {
                    Social social;
                    if (!task.Character.TryGetComponentData<Social>(out social))
                    {
                        if (Log.IsAnyEnabled)
                        {
                            task.LogWithTime(character: base.EntityManager.GetComponentData<Char>(task.Character).GUIDName, msg: "Not exiting social group, can't found social group");
                        }
                        control.EndExecute(base.World.Time, success: false);
                        return;
                    }
                    if (Log.IsAnyEnabled)
                    {
                        // Logs the group as "entity (definition UID)".
                        StringBuilder sb = new StringBuilder();
                        sb.Append(social.GroupModel.SocialGroupEntity);
                        sb.Append(" (");
                        sb.Append(social.GroupModel.SocialGroupDefinition.UID);
                        sb.Append(")");
                        task.LogWithTime(character: base.EntityManager.GetComponentData<Char>(task.Character).GUIDName, msg: sb.ToString());
                    }
                    base.EntityManager.AddComponent<SocialEnd>(task.Character);
                    return;
                }
                control.EndExecute(base.World.Time, success: true);
                return;
            }

            if (task.ExitSocialGroup)
            {
                Social socialGroup;
                if (!task.Character.TryGetComponentData<Social>(out socialGroup))
                {

                    if (Log.IsAnyEnabled)
                    {
                        task.LogWithTime(character: base.EntityManager.GetComponentData<Char>(task.Character).GUIDName, msg: "Not exiting social group, can't found social group");
                    }
                    control.EndExecute(base.World.Time, success: true);
                    return;
                }
                if (Log.IsAnyEnabled)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(socialGroup.GroupModel.SocialGroupEntity);
                    sb.Append(" (");
                    sb.Append(socialGroup.GroupModel.SocialGroupDefinition.UID);
                    sb.Append(")");
                    task.LogWithTime(character: base.EntityManager.GetComponentData<Char>(task.Character).GUIDName, msg: sb.ToString());
                }
                base.EntityManager.AddComponent<SocialEnd>(task.Character);
                return;
            }
            if (Log.IsAnyEnabled)
            {
                task.LogWithTime(character: base.EntityManager.GetComponentData<Char>(task.Character).GUIDName, msg: "Release task had both exit graph and exit social group false");
            }
            control.EndExecute(base.World.Time, success: true);
        }
    }
}
