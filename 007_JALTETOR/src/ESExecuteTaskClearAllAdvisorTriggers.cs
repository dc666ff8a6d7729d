/*
 * Executes clear-all-advisor-triggers task elements through the generic ESExecuteTask base.
 */
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Jobs;
using UnityEngine;

namespace JALTETOR
{
	public class ESExecuteTaskClearAllAdvisorTriggers : ESExecuteTask<EDBTaskClearAllAdvisorTriggers>
	{
		protected override void UpdateAll()
		{
			// The override adds no behaviour to the base update.
			base.UpdateAll();
		}
		private static void Start(ref EDBControlTask control)
		{
		}
	}
}
