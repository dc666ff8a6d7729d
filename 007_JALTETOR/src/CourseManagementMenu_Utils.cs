using BELLENO.Core;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// Shared helpers of the course management menu's panels.
	/// </summary>
	public static class CourseManagementMenu_Utils
	{
		/// <summary>
		/// The UI sprite that the key names, in the shared sprite atlas.
		/// </summary>
		public static AssetReferenceAtlasedSprite GetIconFromKey(string key)
		{
			return AssetManager.Instance.GetReferenceFromText(AssetManager.SpriteFolderLabel, key);
		}
	}
}
