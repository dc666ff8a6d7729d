/*
 * Execution system for EDBTaskForceJobApplicant tasks that also implements ISystemPauseWithGame.
 * Its start step receives the graph entity, the task element, a JobApplicantManager and the task's
 * control data.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR {
    public class ESExecuteTaskForceJobApplicant : ESExecuteTask<EDBTaskForceJobApplicant>, ISystemPauseWithGame {
        private EntityQuery _query;
        private ProfilerMarker _profilerMarker;

        protected override void UpdateAll() {
        }

        private static void Start(Entity graphEntity, in EDBTaskForceJobApplicant task, JobApplicantManager jobApplicantManager, ref EDBControlTask control) {
        }

        protected override void OnCreateForCompiler() {
        }

        public static EntityQuery CreateQuery(ComponentSystemBase componentSystem) {
            return default(EntityQuery);
        }
    }
}
