/*
 * Each frame, for every entity that has a pastoral-care job, room occupancy, character attributes
 * and a managed reference, this passes the frame time, the class-time energy modifiers for
 * teachers and students, and a charisma lookup to that entity's managed controller, which performs
 * the charisma update.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR
{
    public partial class ESJobPastoralCare : SystemBase, ISystemPauseWithGame
    {
        private ComponentDataFromEntity<ECStaffCharisma> _cfeCharisma;

        private EntityQuery _query;

        private ProfilerMarker _profilerMarker = new ProfilerMarker("PastoralCare");

        protected override void OnCreate()
        {
            // The true argument makes this lookup read-only; it is created once here and must be
            // refreshed every frame before use.
            this._cfeCharisma = GetComponentDataFromEntity<ECStaffCharisma>(true);
        }

        protected override void OnUpdate()
        {
            float deltaTime = World.Time.DeltaTime;
            GameEvents gameEvents = GameEvents.Instance;
            float teacherEnergyModifierDuringClass = StaffStatsManager.instance.Teacher.EnergyDepreciationModifierDuringClass;
            float studentEnergyModifierDuringClass = StaffStatsManager.instance.Student.EnergyDepreciationModifierDuringClass;
            // Refreshing keeps the lookup valid after structural changes since the last frame, and
            // copying it to a local is needed because the ForEach lambda cannot capture the
            // system's fields.
            this._cfeCharisma.Update(this);
            ComponentDataFromEntity<ECStaffCharisma> charismaComponents = this._cfeCharisma;

            Entities
                .WithoutBurst()
                .WithStoreEntityQueryInField(ref this._query)
                .ForEach((in ECManagedEntityRef entityRef, in ECJobPastoralCare job, in ECRoomOccupant roomOccupant, in ECCharacterAttributes attributes) =>
                {
                    // Burst is disabled and Run executes on the main thread, which the call into
                    // the managed controller requires.
                    entityRef.EntityControllerAPI.UpdateCharisma(gameEvents, teacherEnergyModifierDuringClass, studentEnergyModifierDuringClass, deltaTime, charismaComponents);
                })
                .Run();
        }
    }
}
