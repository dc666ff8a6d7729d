using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The game's render and collision layers, and the tag each stands for.
/// </summary>
public static class GameLayers
{
	/// <summary>
	/// Values are layer indices. LayerToTag returns the enum name as the tag.
	/// </summary>
	public enum LayerType
	{
		GameObjectVisual = 8,
		GameItemUpperVisual = 9,
		GameItemLowerVisual = 10,
		Interactable = 11,
	}

	public const int GameObjectVisual = (int)LayerType.GameObjectVisual;

	/// <summary>
	/// An index with no member yields its number as text.
	/// </summary>
	public static string LayerToTag(int layer) => ((LayerType)layer).ToString();

	public static void SetLayerRecursively(GameObject gameObject, LayerType layer)
	{
		if (gameObject == null)
			return;
		SetLayerRecursively(gameObject.transform, (int)layer);
	}

	private static void SetLayerRecursively(Transform transform, int layer)
	{
		transform.gameObject.layer = layer;
		// Applies to the whole hierarchy, depth-first.
		for (int i = 0; i < transform.childCount; i++)
			SetLayerRecursively(transform.GetChild(i), layer);
	}
}
