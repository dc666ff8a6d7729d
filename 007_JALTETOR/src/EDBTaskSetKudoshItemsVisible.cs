/*
 * Pairs a task buffer element with the executor class specialised for it. Each element stores a
 * definition UID, its index in the graph and an update timer. The executor holds an entity query
 * and a profiler marker.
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
	public struct EDBTaskSetKudoshItemsVisible : ITaskComponent, IBufferElementData, IComponentTimer
	{
		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }

		/// <summary>
		/// The getter returns the constant false, independent of any field value.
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

	public class ESExecuteTaskSetKudoshItemsVisible : ESExecuteTask<EDBTaskSetKudoshItemsVisible>
	{
		private EntityQuery kudoEntities;

		private ProfilerMarker profilerMarker;

		protected override void UpdateAll()
		{
		}

		/// <summary>
		/// The task arrives as a readonly reference and the control element by ref, so only the
		/// control can be changed in place.
		/// </summary>
		private static void Start(Entity graphEntity, in EDBTaskSetKudoshItemsVisible task, ref EDBControlTask control)
		{
		}
	}
}
