/*
 * Declares a game-pausable system that executes EDBTaskStartTreatmentPoints elements through the
 * ESExecuteTask base. Its UpdateAll override and Start helper have empty bodies.
 */
namespace JALTETOR
{
	public class ESExecuteTaskStartTreatmentPoints : BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskStartTreatmentPoints>, BELLENO.Core.ISystemPauseWithGame
	{
		protected override void UpdateAll()
		{
		}
		private static void Start(Unity.Entities.Entity graphEntity, [System.Runtime.InteropServices.In] ref BELLENO.Core.GOOSE.ECGraph ecGraph, [System.Runtime.InteropServices.InAttribute] ref EDBTaskStartTreatmentPoints task, ref BELLENO.Core.GOOSE.EDBControlTask control)
		{
		}
	}
}
