/*
 * Static checks on an interaction entity using Unity Entities component data: whether the
 * interaction is valid and functional, which entity to ignore, and whether a given character can
 * use it right now. IsAvailableRightNow runs the interaction's own checks first and reads the
 * locator queue only after those pass.
 */
using System.Runtime.InteropServices;
using Unity.Collections;
using Unity.Entities;

namespace JALTETOR;

public static partial class InteractionInstanceBurst
{
	/// <summary>
	/// Returns true only when all three checks pass, tested in order: the functional component is
	/// true, the validity has the Template flag from ValiditiesNoExclude, and it has the
	/// ExcludeParent flag.
	/// </summary>
	public static bool IsValid([In] in ECInteractionValid valid, [In] in ECFunctional functional)
	{
		if (!functional)
		{
			return false;
		}
		if (!valid.Is(ValiditiesNoExclude.Template))
		{
			return false;
		}
		if (!valid.Is(Validities.ExcludeParent))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Returns the interaction's own entity when its UID flags include ExcludeParent, and
	/// Entity.Null otherwise.
	/// </summary>
	public static Entity GetIgnore([In] this in ECInteraction interaction, [In] in Entity interactionEntity)
	{
		if (interaction.UIDFlags.Is(UIDFlags.ExcludeParent))
		{
			return interactionEntity;
		}
		return Entity.Null;
	}

	/// <summary>
	/// Checks validity, whether the item lets this character interact, occupancy and the functional
	/// state first, and returns false at the first one that fails. After that, a queue whose first
	/// and last members differ blocks the character unless it is first in line or can claim the
	/// locator. A queue of one member, or one whose ends compare equal, never blocks.
	/// </summary>
	public static bool IsAvailableRightNow([In] this in ECInteraction interaction, [In] in Entity interactionEntity, [In] in ECGameItemInteractions itemInteractions, [In] in DynamicBuffer<EDBInteraction> interactions, [In] in Entity character, ComponentDataFromEntity<ECInteraction> cfeInteraction, ComponentDataFromEntity<ECCharacter> cfeCharacter, ComponentDataFromEntity<ECTransform> cfeTransform, BufferFromEntity<EDBQueueMember> dbfeLocatorQueue, ComponentDataFromEntity<ECInteractionLocator> cfeLocator)
	{
		if (!interaction.IsValid(interactionEntity) || !itemInteractions.CanInteract(in character, in interactionEntity, in interactions, in cfeCharacter) || interaction.OccupyState().IsOccupied() || !interaction.IsFunctional())
		{
			return false;
		}
		EDBQueueMember firstMember = interaction.QueueFirstMember(in interactionEntity, in cfeInteraction, dbfeLocatorQueue);
		EDBQueueMember lastMember = interaction.QueueLastMember(in interactionEntity, in cfeInteraction, dbfeLocatorQueue);
		if (firstMember != lastMember && firstMember.Character != character && !interaction.CanLocatorClaim(in character, cfeLocator))
		{
			return false;
		}
		return true;
	}

	public static bool CanQueueOrUse([In] this in ECInteraction interaction, [In] in ECGameItem item, [In] in ECRoomOccupantSimple itemRoom, [In] in DynamicBuffer<EDBQueueMember> locatorQueue, [In] in DynamicBuffer<EDBSocialGroupMember> itemSocialGroup, [In] in Entity character, ComponentDataFromEntity<ECCharacter> cfeCharacter, [In] in Entity interactionEntity, ECGameItemInteractions itemInteractions, ComponentDataFromEntity<ECInteraction> cfeInteraction, ComponentDataFromEntity<ECRoom> cfeRoom, ComponentDataFromEntity<ECInteractionLocator> cfeLocator, DynamicBuffer<EDBInteraction> itemInteractionsRef)
	{
		return true;
	}
}
