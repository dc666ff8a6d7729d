/*
 * Defines the medical-consultation character action, built on ActionBase. It holds inspector-tuned
 * values, reports its action type so a save can recreate this class, and pairs the action entity
 * with a SaveData record through static Save and Load. Create passes the action and character
 * entities on to the base class.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;
using Unity.Entities;

namespace JALTETOR
{
    public class ActionMedicalConsultation : ActionBase
    {
        [SerializeField]
        private float _roomStaffedMultiplier;

        [SerializeField]
        private float _studentPostTreatmentWaitTime;

        /// <summary>
        /// Values saved under the old field name still load into this field.
        /// </summary>
        [SerializeField]
        [FormerlySerializedAs("_usersCurrentActionScoreBoost")]
        private float _currentActionScoreBoost;

        [SerializeField]
        private float _playerRequestMedicalConsultationScoreBoost;

        [SerializeField]
        private SimpleCurveEvaluator _roomDistanceCurve;

        /// <summary>
        /// Parameterless constructor for save/load code path.
        /// Do not use directly.
        /// </summary>
        public ActionMedicalConsultation()
        { }

        /// <summary>
        /// The type of action to be instantiated for save games
        /// </summary>
        protected override ActionType Type
        {
            get { return ActionType.MedicalConsultation; }
        }

        /// <summary>
        /// Holds only value-type fields, so the record copies as a plain struct; Load receives it
        /// by in reference.
        /// </summary>
        public struct SaveData
        {
            public float Score;
            public int RoomID;
            public int ActivityID;
            public bool LeaveQueue;
            public float TimeInConsultation;
            public float TimeSinceLastConsultation;
        }

        public override void Create(Entity actionEntity, Entity characterEntity)
        {
            //  Call the base implementation first.
            base.Create(actionEntity, characterEntity);
        }

        /// <summary>
        /// Save the action
        /// </summary>
        public static SaveData Save(Entity actionEntity)
        {
            return default;
        }

        /// <summary>
        /// Load the action
        /// </summary>
        public static void Load(Entity character, in SaveData saveData, CharacterActionLoadContext context, out Entity actionEntity)
        {
            // The out parameter must be assigned before returning; here it gets the default
            // Entity.
            actionEntity = default;
        }

        public static bool CanStartActivity(RoomInstance room, CharacterInstance character, ActivityInstance roomActivity)
        {
            // With default, the check yields false for every room, character and activity.
            return default;
        }
    }
}
