/*
 * Declares a task buffer element that carries a definition UID, its index in the graph and an
 * update timer, plus a definition type for it that writes nothing into the element and adds no
 * validation. It also declares an entity system for EDBTaskLookAt tasks, which names a profiler
 * marker and makes itself update only while some entity holds an EDBTaskLookAt.
 */
using Unity.Entities;
using Unity.Properties;
using Unity.Collections;
using Unity.Profiling;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [System.Serializable]
    public struct EDBTaskLookAtRelease : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [SerializeField] private int _definitionUID;

        [CreateProperty]
        public int DefinitionUID { get => _definitionUID; set => _definitionUID = value; }
        /// <summary>
        /// Fixed at false for every instance, so this task never asks to keep running once
        /// complete.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        [SerializeField] private int _idxInGraph;

        [CreateProperty]
        public int IdxInGraph { get => _idxInGraph; set => _idxInGraph = value; }

        /// <summary>
        /// Without SerializeField, Unity does not serialize this private field; it is reached only
        /// through UpdateTimer.
        /// </summary>
        private float _updateTimer;

        [CreateProperty]
        public float UpdateTimer { get => _updateTimer; set => _updateTimer = value; }
    }


    [System.Serializable]
    public class TaskLookAtReleaseDefinition : TaskDefinition<EDBTaskLookAtRelease>
    {
        /// <summary>
        /// Writes nothing into element, so the element keeps whatever field values it already held.
        /// </summary>
        public override void CreateBlittable(ref EDBTaskLookAtRelease element, GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }

	public class ESExecuteTaskLookAt : ESExecuteTask<EDBTaskLookAt>, ISystemPauseWithGame
	{
		private ComponentDataFromEntity<ECLookPoi> _cfePoi;
		private ComponentDataFromEntity<ECLookAt> _cfeLookAt;

		private ProfilerMarker _profilerMarker;

		protected override void OnCreate()
		{
			_profilerMarker = new ProfilerMarker("GOOSE.ExecuteTaskLookAt");
			Create<EDBTaskLookAt>();
		}

		/// <summary>
		/// Sets the system up for its task buffer: it runs only while some graph holds one.
		/// </summary>
		private void Create<TTask>()
		{
			// The base setup runs first, and the update requirement is then added on top of it.
			base.OnCreate();
			RequireForUpdate<TTask>();
		}

		/// <summary>
		/// Pairs a source and a target node entity; Start receives a list of these by ref as cache.
		/// </summary>
		private struct DeferredCall
		{
			public Entity sourceNode;
			public Entity targetNode;
		}

		protected override void UpdateAll()
		{
		}

		private static void Start(in ECGraph ecGraph, EDBTaskLookAt task, DynamicBuffer<EDBEntity> entities, ref EDBControlTask control, ComponentDataFromEntity<ECLookPoi> pois, ref NativeList<DeferredCall> cache)
		{
		}
	}
}
