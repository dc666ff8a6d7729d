/*
 * Describes a character action for medical care, with serialized tuning values for room staffing,
 * waiting for a room, score boosts, and curves for queue position and room distance. The Type
 * property yields the default ActionType value, and Create leaves the entities untouched. Save and
 * Load pass state through SaveData, but neither of them reads or writes entity data.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Unity.Entities;
using Unity.Core;
using Unity.Mathematics;
using UnityEngine;
using Unity.Collections;
using Unity.Properties;
using UnityEngine.Scripting;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Jobs;
using Unity.Jobs.LowLevel.Unsafe;
using UnityEngine.Rendering;
using UnityEngine.Video;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace JALTETOR
{
    public class ActionMedicalCare : ActionBase
    {
        /// <summary>
        /// Record of the action's persisted state: a score, room and activity IDs, and flags for
        /// leaving the queue and waiting.
        /// </summary>
        public struct SaveData
        {
            public float Score;
            
            public int RoomID;
            
            public int ActivityID;
            
            public bool LeaveQueue;
            
            public bool Waiting;
        }
        
        [SerializeField]
        private float _roomStaffedMultiplier;
        
        [SerializeField]
        private GraphDefinition _waitForRoomGraph;
        
        /// <summary>
        /// FormerlySerializedAs lets values saved under the old field name load into this field.
        /// </summary>
        [FormerlySerializedAs("_patientInRoomScoreBoost")]
        [SerializeField]
        private float _currentActionScoreBoost;
        
        [SerializeField]
        private float _playerRequestMedicalCareScoreBoost;
        
        [SerializeField]
        private SimpleCurveEvaluator _queuePositionCurve;
        
        [SerializeField]
        private SimpleCurveEvaluator _roomDistanceCurve;
        
        protected override ActionType Type
        {
            get
            {
                return default(ActionType);
            }
        }
        
        public override void Create(Entity actionEntity, Entity characterEntity)
        {
        }
        
        /// <summary>
        /// Returns an all-default record for any entity: score 0, both IDs 0 and both flags false.
        /// </summary>
        public static ActionMedicalCare.SaveData Save(Entity actionEntity)
        {
            return default(ActionMedicalCare.SaveData);
        }
        
        public static void Load(Entity character, [In] ref ActionMedicalCare.SaveData saveData, CharacterActionLoadContext context, out Entity actionEntity)
        {

            // The out parameter must be set on every return path, and Entity.Null signals that no
            // action entity was produced.
            actionEntity = Entity.Null;
        }
        
        public ActionMedicalCare()
        {
        }
    }
}
