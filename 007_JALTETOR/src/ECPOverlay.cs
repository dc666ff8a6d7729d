using BELLENO.Core.Audio;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// An overlay shown over an entity, made from an asset, with the emitter that sounds for it.
	/// </summary>
	public class ECPOverlay
	{
		public Entity Entity { get; }

		public string AssetGuid { get; }

		/// <summary> Whether it follows the provider's position, and belongs to the provider's owner. </summary>
		public bool ProviderPosition { get; }

		public bool ProviderOwner { get; }

		public AudioEmitter AudioEmitter { get; set; }

		public bool IsDestroyed { get; private set; }

		public ECPOverlay(Entity entity, string assetGuid, bool providerPosition = false, bool providerOwner = false)
		{
			Entity = entity;
			AssetGuid = assetGuid;
			ProviderPosition = providerPosition;
			ProviderOwner = providerOwner;
		}
	}
}
