/*
 * Execution system for the class-end game-event task. It binds the base executor to the
 * EDBTaskGameEvent_ClassEnd buffer element and its TaskGameEvent_ClassEnd authoring type.
 */
using System.Runtime.InteropServices;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR
{
	public class ESExecuteTaskGameEvent_ClassEnd : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_ClassEnd, TaskGameEvent_ClassEnd>
	{
		private int _module;

		private EntityQuery _query;

		private ProfilerMarker _profilerMarker;

		protected override void UpdateAll()
		{
		}

		/// <summary>
		/// The task element comes in by read-only reference, while the control entry can be
		/// modified.
		/// </summary>
		protected void Start(Entity graphEntity, [In] ref EDBTaskGameEvent_ClassEnd task, ref BELLENO.Core.GOOSE.EDBControlTask control)
		{
		}

		protected override void RegisterEvents(BELLENO.Core.GameEvents gameEvents)
		{
		}

		protected override void UnregisterEvents(BELLENO.Core.GameEvents gameEvents)
		{
		}

		private void OnClassEnd(CampusEvents.ClassEnd e)
		{
		}
	}
}
