/*
 * Chooses where a self-study assignment's missing room could go, starting from the valid parent
 * room types of its room definition. GetRandomRoom follows each parent down one random chain of
 * child types. It stops before any building type, then draws one room from the finished instances
 * of every type it gathered. GetRequiredRoomType draws from the parent types alone. Both methods
 * clear and refill two static lists, so the lists are scratch space shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Unity.Entities;

namespace JALTETOR
{
	public class ECSelfStudyAssignmentManaged : IComponentData
	{
		public RoomInstance GetRandomRoom()
		{
			if (this.MissingRoom == null)
			{
				return null;
			}
			if (ECSelfStudyAssignmentManaged._cacheItemRooms == null)
			{
				ECSelfStudyAssignmentManaged._cacheItemRooms = new List<RoomInstance>();
			}
			if (ECSelfStudyAssignmentManaged._cacheRoomTypes == null)
			{
				ECSelfStudyAssignmentManaged._cacheRoomTypes = new List<RoomType>();
			}
			ECSelfStudyAssignmentManaged._cacheItemRooms.Clear();
			ECSelfStudyAssignmentManaged._cacheRoomTypes.Clear();
			// Each parent adds itself and one random path of its descendants. A type reached more
			// than once is listed more than once, which raises the draw chance of its rooms.
			foreach (RoomType roomType in this.MissingRoom.ValidParentRoomTypes)
			{
				if (roomType != null)
				{
					ECSelfStudyAssignmentManaged._cacheRoomTypes.Add(roomType);
					RoomType roomType2 = roomType.GetRandomAdultChild();
					// The walk ends at a type with no children or at the first building type,
					// which is left out.
					while (roomType2 != null)
					{
						if (roomType2 is RoomTypeBuilding)
						{
							break;
						}
						ECSelfStudyAssignmentManaged._cacheRoomTypes.Add(roomType2);
						roomType2 = roomType2.GetRandomAdultChild();
					}
				}
			}
			foreach (RoomType roomType3 in ECSelfStudyAssignmentManaged._cacheRoomTypes)
			{
				ECSelfStudyAssignmentManaged._cacheItemRooms.AddRange(from r in RoomInstance.GetInstancesOfType(roomType3)
				where !r.IsUnderConstruction
				select r);
			}
			return UnityEngine.Random.ElementOrDefault(ECSelfStudyAssignmentManaged._cacheItemRooms);
		}

		public RoomType GetRequiredRoomType()
		{
			if (this.MissingRoom == null)
			{
				return null;
			}
			if (ECSelfStudyAssignmentManaged._cacheRoomTypes == null)
			{
				ECSelfStudyAssignmentManaged._cacheRoomTypes = new List<RoomType>();
			}
			ECSelfStudyAssignmentManaged._cacheRoomTypes.Clear();
			foreach (RoomType roomType in this.MissingRoom.ValidParentRoomTypes)
			{
				if (roomType != null)
				{
					ECSelfStudyAssignmentManaged._cacheRoomTypes.Add(roomType);
				}
			}
			return UnityEngine.Random.ElementOrDefault(ECSelfStudyAssignmentManaged._cacheRoomTypes);
		}

		public SelfStudyDefinition Definition;

		public GameItemDefinition MissingItem;

		public RoomDefinition MissingRoom;

		public EItemRequestStatus ItemRequestStatus;

		private static List<RoomType> _cacheRoomTypes;

		private static List<RoomInstance> _cacheItemRooms;
	}
}
