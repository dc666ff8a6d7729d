/*
 * An ECS system with no update-group or ordering attributes; its per-frame update does no work.
 */
using Unity.Entities;
using Unity.Profiling;
using BELLENO.Core.Utils;

namespace BELLENO.Core.GOOSE
{
	public class ESReportProgress : SystemBase
	{
		private EntityQuery m_EntityQuery;
		private ProfilerMarker m_ProfilerMarker;

		protected override void OnUpdate()
		{
		}
	}
}
