using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// Something a student can be distracted by, with its name and icon.
	/// </summary>
	public class InterestDefinition
	{
		public string DisplayName;

		public AssetReferenceAtlasedSprite Icon;
	}
}
