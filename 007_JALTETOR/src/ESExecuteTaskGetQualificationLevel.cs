/*
 * Runs the qualification-level graph task. A query picks graph entities that carry the task buffer
 * and lack the disabled-graph tag, and Start hands each task to the shared graph execution.
 */
using Unity.Entities;
using Unity.Profiling;
using Unity.Burst;

namespace JALTETOR
{
	/// <summary>
	/// Will assign the index's qualification level as defined in the character_qualification_levels sheet to the variable passed in as a parameter 
	/// </summary>
    public partial class ESExecuteTaskGetQualificationLevel : BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskGetQualificationLevel>, BELLENO.Core.ISystemPauseWithGame
    {
		private EntityQuery _EntityQuery;
		private ProfilerMarker _ProfilerMarker;
		protected override void UpdateAll()
		{
		}
		
		public static EntityQuery ECQuery(ComponentSystemBase componentSystem)
		{
			// IgnoreComponentEnabledState lets disabled components still match, and
			// FilterWriteGroup drops entities holding write-group members of listed types.
			var queryDesc =  new EntityQueryDesc()
			{
				Any = new ComponentType[] {
				},
				All = new ComponentType[] {
					typeof(BELLENO.Core.GOOSE.ECGraph),
					typeof(EDBTaskGetQualificationLevel),
				},
				None = new ComponentType[] {
					typeof(BELLENO.Core.GOOSE.ECGraphDisabled),
				},
				Options = EntityQueryOptions.FilterWriteGroup | EntityQueryOptions.IgnoreComponentEnabledState,
			};
			
			return componentSystem.GetEntityQuery(queryDesc);
		}

        [BurstCompile]
        private static void Start(Entity graphEntity, in BELLENO.Core.GOOSE.ECGraph graph, in EDBTaskGetQualificationLevel task, ref BELLENO.Core.GOOSE.EDBControlTask control)
        {
            // The shared execution runs first; the debug log below only records that it began.
            BELLENO.Core.GOOSE.GraphExecution.Start(graphEntity, in task, ref control);
            
            var debugManager = BELLENO.Core.GOOSE.GraphExecution.GetDebugManagerSystem();
            // Logging needs the graph's name and runs only while debugging is switched on.
            if (debugManager.IsDebugEnabled)
            {
                BELLENO.Core.GOOSE.GraphExecution.LogStartEnd(debugManager, BELLENO.Core.GOOSE.LogType.Start, graphEntity, "EDBTaskGetQualificationLevel", graph.GraphName);
            }
        }
    }
}
