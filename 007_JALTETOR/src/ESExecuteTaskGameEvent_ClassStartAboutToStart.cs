/*
 * Reacts to ClassAboutToStart game events on the main thread. The listener stores the event's
 * module number, then runs a pass over every graph entity that walks each task buffer alongside
 * its control buffer. Adding and removing the listener follows the base class's RegisterEvents and
 * UnregisterEvents hooks, so events only trigger the pass while registered.
 */
using CalviZa;
using JALTETOR.CampusEvents;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using UnityEngine;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Profiling;

namespace JALTETOR
{
    public class ESExecuteTaskGameEvent_ClassStartAboutToStart : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_ClassStartAboutToStart, TaskGameEvent_ClassStartAboutToStart>
    {
        /// <summary>
        /// Module number from the most recent ClassAboutToStart event, set just before UpdateAll
        /// runs.
        /// </summary>
        private int _module;
        /// <summary>
        /// Named after this class, so the pass appears under that name when profiling.
        /// </summary>
        private ProfilerMarker _profilerMarker = new ProfilerMarker(nameof(ESExecuteTaskGameEvent_ClassStartAboutToStart));

        protected override void UpdateAll() {
            using var profileScope = _profilerMarker.Auto();
            // WithoutBurst and Run keep the lambda on the main thread, which lets it call the
            // instance method Start.
            Entities
                .WithoutBurst()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBTaskGameEvent_ClassStartAboutToStart> tasks, ref DynamicBuffer<EDBControlTask> taskControls) =>
                {
                    // Buffer elements are copied out, changed through ref, then written back,
                    // because indexing a DynamicBuffer returns a copy.
                    // Each task is paired with the control entry at the same index; empty buffers are skipped.
                    int count = math.min(tasks.Length, taskControls.Length);
                    // Example: 3 tasks and 2 control entries give a count of 2, so the third task
                    // is not visited.
                    for (int i = 0; i < count; i++)
                    {
                        EDBControlTask controlTask = taskControls[i];
                        Start(graphEntity, tasks[i], ref controlTask);
                        taskControls[i] = controlTask;
                    }
                }).Run();
        }

        void Start(Entity graphEntity, in EDBTaskGameEvent_ClassStartAboutToStart task, ref EDBControlTask control)
        {
	        return;
        }

        protected override void RegisterEvents(GameEvents gameEvents) {
			gameEvents.AddListener<ClassAboutToStart>(OnClassAboutToStart);
		}
		
		protected override void UnregisterEvents(GameEvents gameEvents) {
			gameEvents.RemoveListener<ClassAboutToStart>(OnClassAboutToStart);
		}
		
		void OnClassAboutToStart(ClassAboutToStart e)
		{
            // Stored first, so the field holds this event's module while UpdateAll processes the
            // tasks.
            _module = e.Module;
            UpdateAll();
		}
    }
}
