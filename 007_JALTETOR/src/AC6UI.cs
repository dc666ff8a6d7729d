using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

/// <summary>
/// The in-game UI's shared icons, set in the scene and read by rewards and menus.
/// </summary>
public class AC6UI : MonoBehaviour
{
	public static AC6UI Instance { get; private set; }

	/// <summary>
	/// Stands for an unlocked room.
	/// </summary>
	public AssetReferenceAtlasedSprite RoomOutlineIcon;

	/// <summary>
	/// The icon of the training tab, standing for an unlocked qualification.
	/// </summary>
	public AssetReferenceAtlasedSprite HangarTabTrainingIcon;

	private void Awake()
	{
		Instance = this;
	}

	private void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}
}
