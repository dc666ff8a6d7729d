/*
 * Each frame where the stored query matches any entity, every doctor with a patient-treatment job
 * and room occupancy loses energy in proportion to frame time. Its managed controller then
 * receives the new energy, the session and XP modifiers, the job's room entity, lists of patient
 * and student entities, and several component lookups, and advances treatment progress. The
 * patient and student lists are built once per frame and shared by all doctors. They are disposed
 * after the main-thread Run returns.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Collections;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR
{
    public partial class ESJobPatientTreatment : SystemBase, ISystemPauseWithGame
    {
        private ComponentDataFromEntity<ECPatient> _cfePatient;

        private ComponentDataFromEntity<ECStudent> _cfeStudent;

        private ComponentDataFromEntity<ECMedicalConsultationInfo> _cfeMedicalConsultationInfos;

        private ComponentDataFromEntity<ECRoom> _cfeRoom;

        private ComponentDataFromEntity<XPLevel> _cfeXP;

        private ComponentDataFromEntity<ECCourse> _cfeCourse;

        private EntityQuery _query;

        private ProfilerMarker _profilerMarker = new ProfilerMarker("PatientTreatment");

        protected override void OnCreate()
        {
            // These lookups are created writable (false) once; OnUpdate refreshes the ones it uses
            // before copying them into locals the lambda can capture.
            this._cfePatient = GetComponentDataFromEntity<ECPatient>(false);
            this._cfeStudent = GetComponentDataFromEntity<ECStudent>(false);
            this._cfeMedicalConsultationInfos = GetComponentDataFromEntity<ECMedicalConsultationInfo>(false);
            this._cfeRoom = GetComponentDataFromEntity<ECRoom>(false);
            this._cfeXP = GetComponentDataFromEntity<XPLevel>(false);
            this._cfeCourse = GetComponentDataFromEntity<ECCourse>(false);
        }

        protected override void OnUpdate()
        {
            using (this._profilerMarker.Auto())
            {
                // Returning early when nothing matches skips the stat reads and the list
                // allocations; the count comes from the query that WithStoreEntityQueryInField
                // stores.
                if (this._query.CalculateEntityCount() != 0)
                {
                    float deltaTime = World.Time.DeltaTime;
                    // The doctor's energy drain rate during a session is read from the Teacher
                    // stats.
                    float doctorEnergyModifierDuringSession = StaffStatsManager.instance.Teacher.EnergyDepreciationModifierDuringSession;
                    float studentEnergyModifierDuringSession = StaffStatsManager.instance.Student.EnergyDepreciationModifierDuringSession;
                    float studentXPMultiplierPatientTreatment = StaffStatsManager.instance.Student.XPMultiplierPatientTreatment;
                    StaffStatsManager staffStatsManager = StaffStatsManager.instance;

                    this._cfePatient.Update(this);
                    this._cfeStudent.Update(this);
                    this._cfeMedicalConsultationInfos.Update(this);
                    this._cfeXP.Update(this);
                    this._cfeRoom.Update(this);

                    // The lookups' keys are converted to TempJob lists, which must be disposed
                    // explicitly; that happens after Run.
                    NativeList<Entity> patients = Extensions.ToNativeList<Entity>(this._cfePatient.GetKeys(), Allocator.TempJob);
                    NativeList<Entity> students = Extensions.ToNativeList<Entity>(this._cfeStudent.GetKeys(), Allocator.TempJob);
                    ComponentDataFromEntity<ECMedicalConsultationInfo> medicalConsultationInfos = this._cfeMedicalConsultationInfos;
                    ComponentDataFromEntity<ECPatient> patientComponents = this._cfePatient;
                    ComponentDataFromEntity<XPLevel> XPLevelComponents = this._cfeXP;
                    ComponentDataFromEntity<ECStudent> studentComponents = this._cfeStudent;
                    ComponentDataFromEntity<ECRoom> roomComponents = this._cfeRoom;

                    // Structural changes are allowed inside the loop, so it runs on the main
                    // thread through Run.
                    Entities
                        .WithStructuralChanges()
                        .WithStoreEntityQueryInField(ref this._query)
                        .ForEach((ref ECCharacterAttributes ecDoctorAttributes, in ECManagedEntityRef entityRef, in ECJobPatientTreatment job, in ECRoomOccupant roomOccupant) =>
                        {
                            // Energy drains linearly with time: with a rate of 2 and deltaTime
                            // 0.5, energy 10 becomes 9 this frame. That reduced value is the one
                            // passed to the controller below.
                            ecDoctorAttributes.Energy = ecDoctorAttributes.Energy - doctorEnergyModifierDuringSession * deltaTime;
                            using (staffStatsManager.copy)
                            {
                                // A fresh array copy of the shared student list is made for each
                                // doctor and disposed when this block ends. The controller
                                // therefore gets its own array rather than the list.
                                using (NativeArray<Entity> studentArray = students.ToNativeArray(Allocator.TempJob))
                                {
                                    entityRef.EntityControllerAPI.UpdatePatientTreatmentProgress(ecDoctorAttributes.Energy, studentEnergyModifierDuringSession, deltaTime, studentXPMultiplierPatientTreatment, job.roomEntity, patients, studentArray, patientComponents, XPLevelComponents, studentComponents, roomComponents, medicalConsultationInfos);
                                }
                            }
                        })
                        .Run();
                    // Both lists are disposed only after Run completes, because every doctor in
                    // the loop reads them.
                    patients.Dispose();
                    students.Dispose();
                }
            }
        }
    }
}
