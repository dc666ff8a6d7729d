/*
 * Execution system for EDBTaskUnreward elements, derived from ESExecuteTask. Its UpdateAll
 * override has an empty body, so updates do nothing.
 */
using Unity.Entities;
using Unity.Profiling;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;

namespace JALTETOR
{
	public class ESExecuteTaskUnreward: ESExecuteTask<EDBTaskUnreward>
	{
		private EntityQuery m_GraphTaskUnrewardQuery;
		private ProfilerMarker m_Recycle;
		
		protected override void UpdateAll()
		{
			
		}

		private static void Start(Entity graphEntity, in EDBTaskUnreward task, ref EDBControlTask control, Entity nodeEntity)
		{
			
		}
	}
}
