using UnityEngine;
using Unity.Entities;
using Unity.Collections;
using Unity.Jobs;
using Unity.Transforms;

namespace JALTETOR
{
    /// <summary>
    /// Scores how attractive a medical consultation is for each character owning this action.
    /// </summary>
    public class ESActionMedicalConsultationScore : ESActionScoreSystem, BELLENO.Core.ISystemDebugPauseWithGame
    {
        private ComponentDataFromEntity<ECMedicalConsultationInfo> _cfeMedicalConsultationInfos;
        private ComponentDataFromEntity<ECStudentDesireToLearn> _cfeStudentDesireToLearns;

        private EntityQuery _cfeQuery;

        private Unity.Profiling.ProfilerMarker _profilerUpdate;

        /// <summary>
        /// Calculate the score for a room, returning 0 if the room is ineligible for scoring.
        /// </summary>
        /// <returns>The score for this room or 0 if this room is ineligible.</returns>
        public static float CalculateRoomScore(
            in ECAction action,
            in ECActionMedicalConsultation actionData,
            RoomInstance room,
            StudentInstance student,
            ActivityInstance roomActivity,
            bool bWithinPostTreatmentTime,
            NativeList<Entity> studentEntitiesList)
        {
            return default;
        }

        /// <summary>
        /// Raises the score of the room whose activity the character is already in, so it is not
        /// dropped for a slightly better room.
        /// </summary>
        private static float BoostCurrentActivityScore(RoomInstance room, in ECActionMedicalConsultation result)
        {
            return default;
        }

        protected override void OnCreate()
        {
            base.OnCreate();

            //  Query for all ActionMedicalConsultation actions.
            _cfeQuery = GetEntityQuery(
                ComponentType.ReadWrite<ECActionMedicalConsultation>(),
                ComponentType.ReadWrite<ECAction>());

            //  Grab a profiler marker for updates.
            _profilerUpdate = new Unity.Profiling.ProfilerMarker("JALTETOR.ESActionMedicalConsultationScore");
        }

        /// <summary>
        /// Internal frame update
        /// </summary>
        protected override void UpdateInternal()
        {
            using (_profilerUpdate.Auto())
            {
                //  Cache off some component data pointers.
                _cfeMedicalConsultationInfos = GetComponentDataFromEntity<ECMedicalConsultationInfo>(isReadOnly: true);
                // Both lookups are read-only, so this system never writes info or desire-to-learn
                // data through them.
                _cfeStudentDesireToLearns = GetComponentDataFromEntity<ECStudentDesireToLearn>(isReadOnly: true);

                Entities
                    .WithoutBurst()
                    .ForEach((
                        ref ECActionMedicalConsultation actionData,
                        ref ECAction action) =>
                    {
                    }).Run();
            }
        }
    }
}
