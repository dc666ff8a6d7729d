/*
 * Tracks, per room, which characters are inside (EDBRoomOccupant) and which are heading there
 * (EDBRoomGoingTo), each held in a dynamic buffer. AddOccupant and StartGoingTo reuse the
 * character's own entry, otherwise the first Entity.Null slot, otherwise they append.
 * RemoveOccupant and StopGoingto filter on the character's entity, copy the result back and call
 * FreeToBack. FindGoingTo looks up a character's going-to entry. Each update fetches buffer
 * lookups and room managers, then schedules a parallel job over characters.
 */
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Collections;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Runs near the start of the simulation group, after ESRoomStats.
/// </summary>
[UpdateAfter(typeof(ESRoomStats))]
[UpdateInGroup(typeof(SimulationSystemGroup), OrderFirst = true)]
public class ESRoomOccupant : SystemBase
{
	/// <summary>
	/// Carries the character entity into the filter lambdas as an argument.
	/// </summary>
	private class OccupantParam
	{
		public Entity Character;
	}

	private BufferFromEntity<EDBRoomGoingTo> _dbfeGoingTo;

	private BufferFromEntity<EDBRoomOccupant> _dbfeOccupant;

	private static OccupantParam _occupantParam;

	protected override void OnCreate()
	{
	}

	/// <summary>
	/// Fetches the lookups, managers and frame delta before the per-character job is scheduled.
	/// </summary>
	protected override void OnUpdate()
	{
		BufferFromEntity<EDBRoomOccupant> edbRoomOccupant = GetBufferFromEntity<EDBRoomOccupant>();
		BufferFromEntity<EDBRoomGoingTo> edbGoingToRoom = GetBufferFromEntity<EDBRoomGoingTo>();
		RoomStatsManager roomStatsManager = World.GetOrCreateSystemManaged<ESRoomStats>().Manager;
		WhoCanUseRoom whoCanUseRoom = World.GetOrCreateSystemManaged<ESWhoCanUseRoom>().WhoCanUseBitmap;
		GameEvents gameEvents = GameEvents.Instance;
		CampusEventManager campusEventManager = World.GetOrCreateSystemManaged<ESCampusEventManager>().Manager;
		EnvironmentAttributeMaps environmentAttributeMaps = World.GetOrCreateSystemManaged<ESEnvironmentAttributeMaps>().GetOrCreateAttributeMap();
		float deltaTime = base.World.Time.DeltaTime;
		Entities.ForEach((Entity entity, ref ECRoomOccupant roomOccupant, ref ECCharacterEnvironmentRating environmentRating, in ECManagedEntityRef managedEntityRef, in ECTransform transform) =>
		{
		}).ScheduleParallel();
	}

	/// <summary>
	/// If the character already has an entry, that slot wins even after a free slot was seen. For
	/// example, [Null, B] adding B gives index 1, [A, Null, Null] adding B gives index 1, and an
	/// empty buffer appends at 0.
	/// </summary>
	private static void AddOccupant(DynamicBuffer<EDBRoomOccupant> buffer, CharacterInstance character, bool countTowardCapacity)
	{
		int slotIndex = -1;
		bool foundFreeSlot = false;
		for (int i = 0; i < buffer.Length; i++)
		{
			if (buffer[i].Entity == character.Entity)
			{
				slotIndex = i;
				break;
			}
			// foundFreeSlot keeps the first Entity.Null slot rather than later ones.
			if (!foundFreeSlot && buffer[i].Entity == Entity.Null)
			{
				slotIndex = i;
				foundFreeSlot = true;
			}
		}
		// No match and no free slot, so a blank entry is appended and filled below.
		if (slotIndex == -1)
		{
			slotIndex = buffer.Length;
			buffer.Add(new EDBRoomOccupant());
		}
		// Copies a snapshot of the character's state, so it only changes when this is called
		// again.
		buffer[slotIndex] = new EDBRoomOccupant
		{
			Entity = character.Entity,
			Character = character.GetRef(),
			CountTowardCapacity = countTowardCapacity,
			ActivityState = character.Activities.CurrentStateRef.ResolveToReference(),
			Appearance = character.Appearance,
			Detail = character.CharacterDefinition,
			IsReservedForEvent = character.IsReservedForEvent,
			IsLongTermReserved = character.IsLongTermReserved,
			IsShowingEvent = character.IsShowingEvent
		};
	}

	/// <summary>
	/// Returns true with the first entry the filter yields for this character, else false and a
	/// default entry.
	/// </summary>
	public static bool FindGoingTo(DynamicBuffer<EDBRoomGoingTo> buffer, Entity character, out EDBRoomGoingTo result)
	{
		OccupantParam param = new OccupantParam
		{
			Character = character
		};
		foreach (EDBRoomGoingTo item in buffer.AsNativeArray().ArrayUtility_Filter(param, (OccupantParam param, EDBRoomGoingTo roomGoingTo) => roomGoingTo.Entity == param.Character))
		{
			result = item;
			return true;
		}
		result = default(EDBRoomGoingTo);
		return false;
	}

	/// <summary>
	/// Filters on the character entity, copies the result back into the buffer, then calls
	/// FreeToBack.
	/// </summary>
	public static void RemoveOccupant(DynamicBuffer<EDBRoomOccupant> buffer, Entity character)
	{
		OccupantParam param = new OccupantParam
		{
			Character = character
		};
		NativeArray<EDBRoomOccupant> arrayToMutate = buffer.AsNativeArray().ArrayUtility_Filter(param, (OccupantParam param, EDBRoomOccupant occupant) => occupant.Entity == param.Character);
		buffer.AsNativeArray().CopyFrom(arrayToMutate);
		EntityBufferArrayUtility.FreeToBack(buffer);
	}

	/// <summary>
	/// Uses the same slot choice as AddOccupant but stores only the entity and capacity flag.
	/// </summary>
	public static void StartGoingTo(DynamicBuffer<EDBRoomGoingTo> buffer, CharacterInstance character, bool countTowardCapacity)
	{
		int slotIndex = -1;
		bool foundFreeSlot = false;
		for (int i = 0; i < buffer.Length; i++)
		{
			if (buffer[i].Entity == character.Entity)
			{
				slotIndex = i;
				break;
			}
			if (!foundFreeSlot && buffer[i].Entity == Entity.Null)
			{
				slotIndex = i;
				foundFreeSlot = true;
			}
		}
		if (slotIndex == -1)
		{
			slotIndex = buffer.Length;
			buffer.Add(new EDBRoomGoingTo());
		}
		buffer[slotIndex] = new EDBRoomGoingTo
		{
			Entity = character.Entity,
			CountTowardCapacity = countTowardCapacity
		};
	}

	/// <summary>
	/// Same steps as RemoveOccupant, applied to the going-to buffer.
	/// </summary>
	public static void StopGoingto(DynamicBuffer<EDBRoomGoingTo> buffer, Entity character)
	{
		OccupantParam param = new OccupantParam
		{
			Character = character
		};
		NativeArray<EDBRoomGoingTo> arrayToMutate = buffer.AsNativeArray().ArrayUtility_Filter(param, (OccupantParam param, EDBRoomGoingTo roomGoingTo) => roomGoingTo.Entity == param.Character);
		buffer.AsNativeArray().CopyFrom(arrayToMutate);
		EntityBufferArrayUtility.FreeToBack(buffer);
	}
}
