/*
 * Attaches or removes the ECRoomOccupant component for a character. ConvertToECS fills in only the
 * room and grid coordinate from the floor area, so the other fields start at their defaults.
 * ConvertFromECS removes the component, after which GetRoomIn returns null for that entity.
 */
using CalviZa;
using BELLENO.Core.Grid;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    public static class RoomOccupantUtils
    {
        public static void ConvertToECS(Entity entity, in FloorAreaInstance floorArea)
        {
            JALTETOR.Entities.EntityManager entityManager = BELLENO.Core.BELLENOLink.Instance.GameSystemSimulationLink.EntityManager;

            // A room entity that no longer exists is stored as Entity.Null, which GetRoomIn treats
            // as no room.
            Entity room = entityManager.Exists(floorArea.Room.Entity) ? floorArea.Room.Entity : Entity.Null;

            entityManager.AddComponentData(entity, new ECRoomOccupant
            {
                Room = room,
                GridCoord = floorArea.GridChunk.Coord
            });
        }

        public static void ConvertFromECS(Entity entity)
        {
            JALTETOR.Entities.EntityManager entityManager = BELLENO.Core.BELLENOLink.Instance.GameSystemSimulationLink.EntityManager;
            entityManager.RemoveComponent<ECRoomOccupant>(entity);
        }
    }
}
