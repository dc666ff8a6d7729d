using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// Loads sprites by their address.
	/// </summary>
	public static class SpriteManager
	{
		public static SpriteAsyncOperationHandle LoadSpriteAsync(string address, bool keepLoaded = false)
		{
			// Each call starts its own Addressables load. The sprite is available only once the
			// returned handle completes.
			return new SpriteAsyncOperationHandle(Addressables.LoadAssetAsync<Sprite>(address));
		}
	}
}
