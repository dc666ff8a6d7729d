/*
 * Declares types for two character actions built on Unity Entities: idling and joining a club.
 * ESActionIdleScore holds per-entity lookups for transforms, rooms, occupants and the going-to,
 * occupant and room-preference buffers, and a static room-scoring helper takes such lookups as
 * parameters. ActionIdle carries serialized tuning values and saves or loads an action entity
 * through SaveData, a score and a room ID. ECJoinClubInfo's Progress and ReadyToJoin report 0 and
 * false as written. ESActionJoinClubStart overrides the start system's update, which takes an
 * entity command buffer.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace JALTETOR
{
    public class ESActionIdleScore : ESActionScoreSystem, BELLENO.Core.ISystemDebugPauseWithGame
    {
        // Fields
        private Unity.Entities.ComponentDataFromEntity<ECTransform> _cfeTransform;
        private Unity.Entities.ComponentDataFromEntity<ECRoom> _cfeRoomComponents;
        private Unity.Entities.ComponentDataFromEntity<ECRoomOccupant> _cfeRoomOccupant;
        private Unity.Entities.BufferFromEntity<EDBRoomGoingTo> _dbfeGoingToBuffer;
        private Unity.Entities.BufferFromEntity<EDBRoomOccupant> _dbfeOccupantsBuffer;
        private Unity.Entities.BufferFromEntity<EDBRoomPreference> _dbfeRoomPref;

        // Methods

        protected override void OnCreate()
        {
        }

        protected override void UpdateInternal()
        {
        }

        /// <summary>
        /// The helper is static, so it reads components only through the lookups passed to it
        /// rather than the system's fields. canUseRoom is passed by plain ref while the other
        /// struct arguments are marked In. As written, every room scores 0 whatever the base score.
        /// </summary>
        private static float CalculateRoomScore([In] ref ECActionIdle actionData, Unity.Entities.Entity characterEntity, Unity.Entities.Entity roomEntity, Unity.Entities.Entity currentRoom, float baseScore, [In] ref ECTransform characterTransform, ref CanUseRoomData canUseRoom, [In] ref Unity.Entities.ComponentDataFromEntity<ECRoom> rooms, [In] ref Unity.Entities.ComponentDataFromEntity<ECTransform> transforms, [In] ref Unity.Entities.BufferFromEntity<EDBRoomGoingTo> goingToBuffer, [In] ref Unity.Entities.BufferFromEntity<EDBRoomOccupant> occupantsBuffer)
        {
            return 0f;
        }

        public ESActionIdleScore()
        {
        }
    }

    public class ActionIdle : ActionBase
    {
        // Fields

        [SerializeField]
        private BELLENO.Core.GOOSE.GraphDefinition _aiGraph;
        [SerializeField]
        private float EnergyMultiplier;
        [SerializeField]
        private float CurrentRoomMultiplier;
        /// <summary>
        /// Public, unlike the other tuning fields, so code outside the class can read it.
        /// </summary>
        [SerializeField]
        public bool AllowCurrentRoomFallback;
        [SerializeField]
        private SimpleCurveEvaluator DistanceMultiplier;
        [SerializeField]
        private SimpleCurveEvaluator PrestigeMultiplier;

        // Properties

        protected override ActionType Type
        {
            get
            {
                return default(ActionType);
            }
        }

        // Methods

        public override void Create(Unity.Entities.Entity actionEntity, Unity.Entities.Entity characterEntity)
        {
        }

        /// <summary>
        /// Returns default SaveData, so Score and RoomID are both 0 for any entity passed.
        /// </summary>
        public static ActionIdle.SaveData Save(Unity.Entities.Entity actionEntity)
        {
            return default(ActionIdle.SaveData);
        }

        /// <summary>
        /// actionEntity is an out parameter and must be assigned on every path; here it gets the
        /// default Entity.
        /// </summary>
        public static void Load(Unity.Entities.Entity character, [In] ref ActionIdle.SaveData saveData, CharacterActionLoadContext context, out Unity.Entities.Entity actionEntity)
        {
            actionEntity = default(Unity.Entities.Entity);
        }

        public ActionIdle()
        {
        }

        // Nested Types

        public struct SaveData
        {
            // Fields
            public float Score;
            public int RoomID;
        }
    }

    public class ECJoinClubInfo : Unity.Entities.IComponentData
    {
        // Fields
        public float Time;
        /// <summary>
        /// ECJoinClubInfo is a class rather than a struct, which makes it a managed component able
        /// to hold reference-typed fields.
        /// </summary>
        public ActivityInstance Activity;
        public bool Interacting;
        public ClubRecruitmentItem RecruitmentItem;

        // Properties

        public float Progress
        {
            get
            {
                return 0f;
            }
        }

        // Methods

        public bool ReadyToJoin()
        {
            return false;
        }
    }

    public class ESActionJoinClubStart : ESActionStartSystem, BELLENO.Core.ISystemDebugPauseWithGame
    {
        // Methods

        protected override void Update(Unity.Entities.EntityCommandBuffer ecb)
        {
        }

        public ESActionJoinClubStart()
        {
        }
    }
}
