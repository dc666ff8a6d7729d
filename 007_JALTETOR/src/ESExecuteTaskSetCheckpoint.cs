/*
 * Specializes the generic ESExecuteTask system for EDBTaskSetCheckpoint buffer elements by
 * overriding UpdateAll.
 */
using Unity.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	public class ESExecuteTaskSetCheckpoint : ESExecuteTask<EDBTaskSetCheckpoint>
	{
		protected override void UpdateAll()
		{
		}
	}
}
