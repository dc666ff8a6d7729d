/*
 * Links a character entity to the room it stands in. ECRoomOccupant stores the room entity and its
 * grid coordinate. The two lookups resolve that entity to its managed RoomInstance through the
 * simulation's entity manager: GetRoomInstance reads the object directly, while GetRoomIn starts
 * from a character entity and returns null rather than failing.
 */
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    public struct ECRoomOccupant : IComponentData
    {
        public Entity CharacterEntity;
        public Entity RoomEntity;
        public int NodeIdx;
        public int currentRoomId;

        public bool ForceRefresh;
        public float EnvironmentRatingRefresh;
        public Entity Room;
        public BELLENO.Core.Grid.GridCoord GridCoord;
        public RoomType currentRoomType;

        public RoomInstance GetRoomInstance()
        {
            return BELLENO.Core.BELLENOLink.Instance.GameSystemSimulationLink.EntityManager.GetObject<RoomInstance>(Room);
        }

        /// <summary>
        /// Returns null at the first missing link: no occupant component, a null room entity, or no
        /// RoomInstance object on that entity.
        /// </summary>
        public static RoomInstance GetRoomIn(Entity entity)
        {
            JALTETOR.Entities.EntityManager entityManager = BELLENO.Core.BELLENOLink.Instance.GameSystemSimulationLink.EntityManager;

            if (!entityManager.TryGetComponentData(entity, out ECRoomOccupant occupant))
            {
                return null;
            }

            if (occupant.Room == Entity.Null)
            {
                return null;
            }

            if (!entityManager.TryGetObject(occupant.Room, out RoomInstance room))
            {
                return null;
            }

            return room;
        }
    }
}
