using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Keeps instantiated prefabs out of the hierarchy view.
	/// </summary>
	public static class GameObjectHider
	{
		public static void ApplyPrefabHider(GameObject gameObject)
		{
			if (gameObject != null)
				gameObject.hideFlags |= HideFlags.HideInHierarchy;
		}
	}
}
