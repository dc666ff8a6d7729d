/*
 * Scriptable asset holding loading-screen content. It has a list of localised hint title and body
 * pairs and a list of addressable focus sprites. It also has three addressable background sprites
 * exposed through read-only properties.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AddressableAssets;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;

namespace BELLENO.Core {
	public class LoadingScreenConfig : ScriptableObjectWithID {
		/// <summary>
		/// Keeps each hint's title and body together as one entry.
		/// </summary>
		[System.Serializable]
		public struct LoadingScreenHint {
			public LocalisedString HintTitle;
			public LocalisedString HintBody;
		}

		public LocalisedString LocHintTitle;

		[SerializeField] private List<LoadingScreenHint> _loadingScreenHints;
		[SerializeField] private List<AssetReferenceT<Sprite>> _loadingScreenFocusImages;

		/// <summary>
		/// Asset references store an address rather than the sprite itself, so holding this asset
		/// does not load the backgrounds.
		/// </summary>
		[SerializeField] private AssetReferenceT<Sprite> _metagameMapBackground;
		[SerializeField] private AssetReferenceT<Sprite> _frontendBackground;
		[SerializeField] private AssetReferenceT<Sprite> _sandboxMenuBackground;

		public AssetReferenceT<Sprite> MetagameMapBackground => _metagameMapBackground;
		public AssetReferenceT<Sprite> FrontendBackground => _frontendBackground;
		public AssetReferenceT<Sprite> SandboxMenuBackground => _sandboxMenuBackground;

		public LoadingScreenHint GetRandomHint() { return default(LoadingScreenHint); }
		public AssetReferenceT<Sprite> GetRandomFocusImageAssetReference() { return default(AssetReferenceT<Sprite>); }
	}
}
