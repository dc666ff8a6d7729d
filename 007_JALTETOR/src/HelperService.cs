using System.Collections.Generic;
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR;

/// <summary>
/// Helpers the items call for their mod visuals, budget and build UI.
/// </summary>
public static class HelperService
{
	/// <summary>
	/// Applies a player-made mod to an item's visual: hides the base item's meshes when the mod says so.
	/// </summary>
	public static void ApplyModConfigToVisual(Transform visualRoot, ItemModConfig modConfig, int itemState, ref List<AsyncOperationHandle> modOperations, EVariantType variantType, bool isFromPrefabPool, GameItemInstance item)
	{
		if (modConfig == null || visualRoot == null)
			return;
		if (modConfig.HideAllBaseItemMeshes)
		{
			foreach (Renderer renderer in visualRoot.GetComponentsInChildren<Renderer>(true))
				renderer.enabled = false;
		}
	}

	/// <summary>
	/// Moves the item from the off-budget to the on-budget list; the file shows no budget to move it in.
	/// </summary>
	public static void OffToOnBudget(GameItemInstance item)
	{
	}

	/// <summary>
	/// Takes the removed item out of the build UI's selectables; the file shows no such list.
	/// </summary>
	public static void RemoveFromBuildUISelectables()
	{
	}

	/// <summary>
	/// Whether the current base is the hot town road map: never.
	/// </summary>
	public static bool CurrentBaseIsHotTownRoad(InteractionInstance interaction) => false;
}
