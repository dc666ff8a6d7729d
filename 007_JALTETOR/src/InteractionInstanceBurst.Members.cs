using System.Runtime.InteropServices;
using Unity.Entities;

namespace JALTETOR;

public static partial class InteractionInstanceBurst
{
	public static bool Is([In] this in ECInteractionValid valid, ValiditiesNoExclude check)
	{
		return valid.Is((Validities)check);
	}

	/// <summary>
	/// True when the interaction has passed every check in the given flags.
	/// </summary>
	public static bool Is([In] this in ECInteractionValid valid, Validities check)
	{
		return (valid.Passed & check) == check;
	}

	public static bool Is(this UIDFlags flags, UIDFlags flag)
	{
		return (flags & flag) == flag;
	}

	/// <summary>
	/// An interaction is valid while its entity and its item exist.
	/// </summary>
	public static bool IsValid([In] this in ECInteraction interaction, [In] in Entity interactionEntity)
	{
		return interactionEntity != Entity.Null && interaction.Item != Entity.Null;
	}

	public static InteractionOccupyState OccupyState([In] this in ECInteraction interaction)
	{
		return interaction.Occupancy;
	}

	public static bool IsOccupied(this InteractionOccupyState state)
	{
		return state == InteractionOccupyState.Occupied;
	}

	public static bool IsFunctional([In] this in ECInteraction interaction)
	{
		return !interaction.NotFunctional;
	}

	/// <summary>
	/// The first place in the queue of the interaction's locator; an empty queue gives the default.
	/// </summary>
	public static EDBQueueMember QueueFirstMember([In] this in ECInteraction interaction, [In] in Entity interactionEntity, [In] in ComponentDataFromEntity<ECInteraction> cfeInteraction, BufferFromEntity<EDBQueueMember> dbfeLocatorQueue)
	{
		Entity locator = cfeInteraction.HasComponent(interactionEntity) ? cfeInteraction[interactionEntity].Locator : interaction.Locator;
		if (!dbfeLocatorQueue.TryGetBuffer(locator, out DynamicBuffer<EDBQueueMember> queue) || queue.Length == 0)
		{
			return default;
		}
		return queue[0];
	}

	/// <summary>
	/// The last place in the queue of the interaction's locator; an empty queue gives the default.
	/// </summary>
	public static EDBQueueMember QueueLastMember([In] this in ECInteraction interaction, [In] in Entity interactionEntity, [In] in ComponentDataFromEntity<ECInteraction> cfeInteraction, BufferFromEntity<EDBQueueMember> dbfeLocatorQueue)
	{
		Entity locator = cfeInteraction.HasComponent(interactionEntity) ? cfeInteraction[interactionEntity].Locator : interaction.Locator;
		if (!dbfeLocatorQueue.TryGetBuffer(locator, out DynamicBuffer<EDBQueueMember> queue) || queue.Length == 0)
		{
			return default;
		}
		return queue[queue.Length - 1];
	}

	/// <summary>
	/// The character may claim the locator when it has none, or when it is free or already the
	/// character's.
	/// </summary>
	public static bool CanLocatorClaim([In] this in ECInteraction interaction, [In] in Entity character, ComponentDataFromEntity<ECInteractionLocator> cfeLocator)
	{
		if (!cfeLocator.HasComponent(interaction.Locator))
		{
			return true;
		}
		Entity reserved = cfeLocator[interaction.Locator].Reserved;
		return reserved == Entity.Null || reserved == character;
	}

	/// <summary>
	/// A character may use one of the item's interactions unless the item is held for another
	/// interaction; the interaction must be one of the item's.
	/// </summary>
	public static bool CanInteract([In] this in ECGameItemInteractions itemInteractions, [In] in Entity character, [In] in Entity interactionEntity, [In] in DynamicBuffer<EDBInteraction> interactions, [In] in ComponentDataFromEntity<ECCharacter> cfeCharacter)
	{
		if (!cfeCharacter.HasComponent(character))
		{
			return false;
		}
		if (itemInteractions.ExclusiveInteraction != Entity.Null && itemInteractions.ExclusiveInteraction != interactionEntity)
		{
			return false;
		}
		for (int i = 0; i < interactions.Length; i++)
		{
			if (interactions[i].Interaction == interactionEntity)
			{
				return true;
			}
		}
		return false;
	}
}
