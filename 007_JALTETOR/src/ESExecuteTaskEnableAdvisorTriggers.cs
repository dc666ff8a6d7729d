/*
 * Executes enable-advisor-triggers task elements through the generic ESExecuteTask base system.
 */
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Jobs;
using UnityEngine;

namespace JALTETOR
{
	public class ESExecuteTaskEnableAdvisorTriggers : ESExecuteTask<EDBTaskEnableAdvisorTriggers>
	{
		protected override void UpdateAll()
		{
			// All per-update work happens in the base, unchanged.
			base.UpdateAll();
		}
		private static void Start(Entity graphEntity, in EDBTaskEnableAdvisorTriggers task, ref EDBControlTask control)
		{
		}
	}
}
