/*
 * Pairs a task buffer element with its specialised executor. The element stores a definition UID,
 * graph index and update timer. The executor keeps an entity query and a profiler marker, and its
 * UpdateAll override takes no arguments.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	[global::System.Serializable]
	public struct EDBTaskSetLevelUIVisible : ITaskComponent, IBufferElementData, IComponentTimer
	{
		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }

		/// <summary>
		/// The getter returns the constant false for every instance.
		/// </summary>
		public bool KeepRunningIfComplete
		{
			get
			{
				return false;
			}
		}

		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }

		[CreateProperty]
		public float UpdateTimer { get; set; }
	}

	public class ESExecuteTaskSetLevelUIVisible : ESExecuteTask<EDBTaskSetLevelUIVisible>
	{
		private EntityQuery worldEntities;

		private ProfilerMarker profilerMarker;

		protected override void UpdateAll()
		{
		}

		/// <summary>
		/// The task is passed readonly and the control element by ref, so writes reach only the
		/// control.
		/// </summary>
		private static void Start(Entity graphEntity, in EDBTaskSetLevelUIVisible task, ref EDBControlTask control)
		{
		}
	}
}
