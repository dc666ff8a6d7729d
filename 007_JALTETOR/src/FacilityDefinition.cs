using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// The facility a room belongs to, with its icon.
	/// </summary>
	public class FacilityDefinition
	{
		public AssetReferenceAtlasedSprite IconReference;

		/// <summary>
		/// The icon reference, never null.
		/// </summary>
		public AssetReferenceAtlasedSprite IconReferenceSafe => IconReference ?? new AssetReferenceAtlasedSprite();
	}
}
