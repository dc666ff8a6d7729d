using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
	/// <summary>
	/// The sandbox hub scene: holds the screenshot of each sandbox level, by level ID.
	/// </summary>
	public class Lvl_HUB_Sandbox : SceneManager<Lvl_HUB_Sandbox>
	{
		[SerializeField]
		private AssetReference[] _levelScreenshots;

		public AsyncOperationHandle<Sprite> GetLevelScreenshot(int levelID)
		{
			return Addressables.LoadAssetAsync<Sprite>(_levelScreenshots[levelID].RuntimeKey);
		}

		public AsyncOperationHandle<Object> GetLevelScreenshotAsync(int levelID)
		{
			return Addressables.LoadAssetAsync<Object>(_levelScreenshots[levelID].RuntimeKey);
		}
	}
}
