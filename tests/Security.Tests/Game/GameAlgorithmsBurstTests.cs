/*
 * Tests room entry rules in a bare ECS world. The capacity test calls
 * ECRoom.IsCausingCapacityOverflow as occupants and incoming characters are added. The reasons
 * test calls CharacterCanEnterRoomBurst for a room closed for one reason while a different reason
 * is excluded. Each world is disposed in finally.
 */
using JALTETOR;
using Unity.Entities;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// A character may head for a room while its occupants, those on the way and the character fit its capacity.
	/// </summary>
	public class GameAlgorithmsBurstTests
	{
		[Fact]
		public void EntryIsRefusedOnlyWhenTheCharacterWouldOverflowTheRoom()
		{
			var world = new World("Room capacity");
			try
			{
				var entityManager = world.EntityManager;
				Entity roomEntity = entityManager.CreateEntity();
				var occupants = entityManager.AddBuffer<EDBRoomOccupant>(roomEntity);
				var goingTo = entityManager.AddBuffer<EDBRoomGoingTo>(roomEntity);
				Entity character = entityManager.CreateEntity();
				var room = new ECRoom { Capacity = 4 };

				// Counts traced by the three asserts at capacity 4: 0 present and 0 incoming gives
				// true, 2 + 1 = 3 gives true, and 2 + 2 = 4 gives false.
				Assert.True(room.IsCausingCapacityOverflow(ref character, ref occupants, ref goingTo));
				occupants.Add(new EDBRoomOccupant { Entity = entityManager.CreateEntity() });
				occupants.Add(new EDBRoomOccupant { Entity = entityManager.CreateEntity() });
				goingTo.Add(new EDBRoomGoingTo { Entity = entityManager.CreateEntity() });
				Assert.True(room.IsCausingCapacityOverflow(ref character, ref occupants, ref goingTo));
				goingTo.Add(new EDBRoomGoingTo { Entity = entityManager.CreateEntity() });
				Assert.False(room.IsCausingCapacityOverflow(ref character, ref occupants, ref goingTo));
			}
			finally
			{
				world.Dispose();
			}
		}

		[Fact]
		public void EntryIsRefusedForAReasonThatIsNotExcluded()
		{
			var world = new World("Room reasons");
			try
			{
				var entityManager = world.EntityManager;
				Entity roomEntity = entityManager.CreateEntity();
				// CFECanEnterRoom bundles the room with its occupant and going-to buffers. Both
				// buffers stay empty, so the room's reasons alone decide the result.
				var cfe = new CFECanEnterRoom
				{
					cfeRoom = new ECRoom { Capacity = 4 },
					occupants = entityManager.AddBuffer<EDBRoomOccupant>(roomEntity),
					roomGoingTo = entityManager.AddBuffer<EDBRoomGoingTo>(roomEntity),
				};
				Entity character = entityManager.CreateEntity();
				var canUseRoom = new CanUseRoomData { Reasons = ECanUseRoomReason.Closed };

				// The room's reasons hold only Closed. Excluding Full leaves Closed in force and
				// entry is refused; excluding Closed lets entry through.
				Assert.False(GameAlgorithmsBurst.CharacterCanEnterRoomBurst(ref character, ref canUseRoom, ref roomEntity, ref cfe, ECanUseRoomReason.Full));
				Assert.True(GameAlgorithmsBurst.CharacterCanEnterRoomBurst(ref character, ref canUseRoom, ref roomEntity, ref cfe, ECanUseRoomReason.Closed));
			}
			finally
			{
				world.Dispose();
			}
		}
	}
}
