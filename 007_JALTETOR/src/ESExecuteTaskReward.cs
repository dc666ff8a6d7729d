/*
 * Specializes the generic ESExecuteTask system for EDBTaskReward buffer elements by overriding
 * UpdateAll.
 */
using Unity.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	public class ESExecuteTaskReward : ESExecuteTask<EDBTaskReward>
	{
		protected override void UpdateAll()
		{
		}
	}
}
