/*
 * System bound to the cancel-build task element and its definition type, overriding the base hooks
 * for per-update work, per-task ticking and game-event registration, plus a CancelBuild handler;
 * every one of these bodies is empty.
 */
using JALTETOR.BuildEvents.Build;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
  public class ESExecuteTaskGameEvent_CancelBuild : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_CancelBuild, TaskGameEvent_CancelBuild>
  {
    private bool _eventHit = false;

    protected override void UpdateAll()
    {
    }
		/// <summary>
		/// Not an override; task is passed by read-only reference, while control stays writable.
		/// </summary>
		protected void Start(Unity.Entities.Entity graphEntity, [System.Runtime.InteropServices.In] ref EDBTaskGameEvent_CancelBuild task, ref BELLENO.Core.GOOSE.EDBControlTask control)
		{
		}
		protected override void Tick(Unity.Entities.Entity graphEntity, ref EDBTaskGameEvent_CancelBuild task, ref BELLENO.Core.GOOSE.EDBControlTask control, ref BELLENO.Core.GOOSE.TransitionBlittable transition)
		{
		}
		/// <summary>
		/// Paired with UnregisterEvents below, both receiving the same GameEvents instance type.
		/// </summary>
		protected override void RegisterEvents(BELLENO.Core.GameEvents gameEvents)
		{
		}
		protected override void UnregisterEvents(BELLENO.Core.GameEvents gameEvents)
		{
		}
		private void OnCancelBuild(JALTETOR.BuildEvents.Build.CancelBuild e)
		{
		}
  }
}
