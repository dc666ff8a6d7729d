/*
 * Declares the system that runs set-timeline-state tasks on EDBTaskSetTimelineState buffers. Its
 * update, start and setup methods have no body, so running it changes no entity data.
 */
using Unity.Entities;
using Unity.Profiling;
using JALTETOR.SetTimelineState;
using BELLENO.Core.GOOSE;

namespace JALTETOR.SetTimelineState
{
    public class ESExecuteTaskSetTimelineState : ESExecuteTask<EDBTaskSetTimelineState>
    {
        /// <summary>
        /// Neither field is assigned in this class, so both keep their default values.
        /// </summary>
        EntityQuery m_SetTimelineStateTaskQuery;
        ProfilerMarker m_Marker;

        protected override void UpdateAll()
        {
        }

        static void Start(Entity graphEntity, in EDBTaskSetTimelineState task, ref EDBControlTask control)
        {
        }        

        protected override void OnCreateForCompiler()
        {
            
        }

        public static EntityQuery GetEntityQueryInternal(ComponentSystemBase componentSystem)
        {
            // Returns a default EntityQuery value; componentSystem is not used to build it.
            return new EntityQuery();
        }
    }
}
