using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// Loads icon sprites by their keys.
	/// </summary>
	public class TPAMManager
	{
		public static TPAMManager instance { get; } = new TPAMManager();

		/// <summary> Starts the load of the icon; the caller waits on the handle's Completed event. </summary>
		public SpriteAsyncOperationHandle GetIconSpriteAsync(RawSpritePath path)
		{
			if (path.IsEmpty)
			{
				return SpriteAsyncOperationHandle.DUMMY;
			}
			return new SpriteAsyncOperationHandle(Addressables.LoadAssetAsync<Sprite>(path.Path));
		}
	}
}
