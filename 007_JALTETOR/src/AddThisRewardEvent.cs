using UnityEngine.AddressableAssets;

namespace JALTETOR;

/// <summary>
/// Message to every client to add (displayType 0) or remove (-1) a reward entry in the HUD.
/// </summary>
public class AddThisRewardEvent
{
	public string Name;
	public AssetReferenceAtlasedSprite RewardIcon;
	public string Title;
	public string Description;
	public int displayType;
}
