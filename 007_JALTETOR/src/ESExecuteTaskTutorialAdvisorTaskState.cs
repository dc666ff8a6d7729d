/*
 * Execution system for EDBTaskTutorialAdvisorTaskState elements, built on ESExecuteTask. UpdateAll
 * has an empty body, so the system does nothing on update.
 */
using Unity.Entities;
using Unity.Profiling;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;

namespace JALTETOR
{
	public class ESExecuteTaskTutorialAdvisorTaskState: ESExecuteTask<EDBTaskTutorialAdvisorTaskState>
	{
		private EntityQuery m_GraphTaskAdvisorHintQuery;
		private ProfilerMarker m_Set;
		
		protected override void UpdateAll()
		{
			
		}

		private static void Start(Entity graphEntity, in EDBTaskTutorialAdvisorTaskState task, ref EDBControlTask control)
		{
			
		}
	}
}
