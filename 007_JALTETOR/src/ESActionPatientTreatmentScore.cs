/*
 * Declares three classes: a scoring system for patient treatment actions, the patient treatment
 * action with its tuning fields and save format, and a start system for personal goal actions.
 * Every method body shown does no work and returns a default value.
 */
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR
{
    /// <summary>
    /// Derives from ESActionScoreSystem and implements ISystemDebugPauseWithGame; its
    /// UpdateInternal override leaves the frame's state unchanged.
    /// </summary>
    public class ESActionPatientTreatmentScore : ESActionScoreSystem, ISystemDebugPauseWithGame
    {
        protected override void UpdateInternal()
        {

        }

        /// <summary>
        /// Returns 0f for any action, room, character, activity and debug item, so every room
        /// scores the same.
        /// </summary>
        public static float CalculateRoomScore([In] ref ECAction action, [In] ref ECActionPatientTreatment actionData, RoomInstance room, CharacterInstance character, CharacterStatusEffectDefinitionPatientTreatment definition, ActivityInstance roomActivity, TreatmentRoomScoringDebugInfoItem patientRoomScoringDebugInfoItem)
        {
            return default(float);
        }

        /// <summary>
        /// Returns 0f, so a room gets no extra score for the current activity.
        /// </summary>
        private static float BoostCurrentActivityScore(RoomInstance room, [In] ref ECActionPatientTreatment result)
        {
            return default(float);
        }

        /// <summary>
        /// Returns false for every patient entity, including Entity.Null.
        /// </summary>
        private static bool ShouldGeneratePatientRoomScoringDebugInfo(Entity patientEntity)
        {
            return default(bool);
        }

        private static void ClearPatientRoomScoringDebugInfoItems(Entity patientEntity) { }

        /// <summary>
        /// Returns null for any pair of patient and room entities.
        /// </summary>
        private static TreatmentRoomScoringDebugInfoItem GetPatientRoomScoringDebugInfoItem(Entity patientEntity, Entity roomEntity)
        {
            return null;
        }

        private static void UpdatePatientRoomScoringDebugInfo(Entity patientEntity, TreatmentRoomScoringDebugInfoItem roomInfoItem, [In] ref ECAction action, [In] ref ECActionPatientTreatment actionData, float finalRoomScore) { }

        public ESActionPatientTreatmentScore() { }
    }

    public class ActionPatientTreatment : ActionBase
    {
        /// <summary>
        /// Plain struct of the fields that Save returns and Load reads back for one action.
        /// </summary>
        public struct SaveData
        {
            public float Score;

            public int RoomID;

            public int ActivityID;

            public bool LeaveQueue;

            public bool Waiting;
        }

        /// <summary>
        /// Static field shared by all instances, never assigned in the code shown.
        /// </summary>
        private static BELLENOList<Node> scratchNodeList;

        [SerializeField]
        private float _roomStaffedMultiplier;

        [SerializeField]
        private GraphDefinition _waitForRoomGraph;

        /// <summary>
        /// Unity's FormerlySerializedAs makes data serialized under the name _scoreBoost load into
        /// this field.
        /// </summary>
        [FormerlySerializedAs("_scoreBoost")]
        [SerializeField]
        private float _currentActionScoreBoost;

        [SerializeField]
        private float _playerRequestPatientTreatmentScoreBoost;

        [SerializeField]
        private SimpleCurveEvaluator _queuePositionCurve;

        [SerializeField]
        private SimpleCurveEvaluator _roomDistanceCurve;

        protected override ActionType Type
        {
            get => default(ActionType);
        }

        public override void Create(Entity actionEntity, Entity characterEntity)
        {

        }

        public static SaveData Save(Entity actionEntity)
        {
            return default(SaveData);
        }

        /// <summary>
        /// Sets actionEntity to default(Entity), which is Entity.Null, whatever the save data
        /// holds.
        /// </summary>
        public static void Load(Entity character, [In] ref ActionPatientTreatment.SaveData saveData,
            CharacterActionLoadContext context, out Entity actionEntity)
        {
            actionEntity = default(Entity);
        }

        /// <summary>
        /// Returns false for any room, character and activity.
        /// </summary>
        public static bool CanStartActivity(RoomInstance room, CharacterInstance character, ActivityInstance activity)
        {
            return default(bool);
        }

        public ActionPatientTreatment() { }

        static ActionPatientTreatment() { }
    }

    public class ESActionPersonalGoalStart : ESActionStartSystem, ISystemDebugPauseWithGame
    {
        /// <summary>
        /// Records no commands into the given buffer.
        /// </summary>
        protected override void Update(EntityCommandBuffer ecb)
        {

        }

        public ESActionPersonalGoalStart() { }
    }
}
