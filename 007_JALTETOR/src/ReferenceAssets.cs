using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Prefabs the game shares by reference.
/// </summary>
public class ReferenceAssets : ScriptableObject
{
	public static ReferenceAssets Instance { get; set; }

	public GameObject PrefabGrabPoint;

	public GameObject PrefabGrabPointPurchase;

	public GameObject PrefabGrabPointMaterialChange;
}
