using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// The sprites an overlay icon can show, found by their asset reference.
	/// </summary>
	[System.Serializable]
	public class OverlayIconList
	{
		/// <summary>
		/// The reference's loaded sprite, or null while it is not loaded.
		/// </summary>
		public Sprite GetSprite(AssetReferenceAtlasedSprite reference)
		{
			return reference?.Asset as Sprite;
		}
	}
}
