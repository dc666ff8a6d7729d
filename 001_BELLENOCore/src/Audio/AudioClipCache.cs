using System.Collections.Generic;
using BELLENO.Core.Utils;
using Unity.Profiling;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace BELLENO.Core.Audio
{
	/// <summary>
	/// Class for preloading and saving audio clips, for quick use in relevant playing contexts.
	/// </summary>
	public class AudioClipCache : MustCallDestroy
	{
		/// <summary>
		/// Contains information on one cached audio clip.
		/// </summary>
		private struct CacheEntry
		{
			/// <summary>
			/// Address of the clip whose load this entry keeps alive.
			/// </summary>
			public AssetReferenceT<AudioClip> ClipReference;
			/// <summary>
			/// Handle of the clip's load; a default handle is not valid, so check IsValid before
			/// reading or releasing it.
			/// </summary>
			public AsyncOperationHandle<AudioClip> AsyncHandle;
		}

		#region Members

		/// <summary>
		/// Most entries the cache holds, as given to the constructor.
		/// </summary>
		private int _clipCacheCapacity;
		private List<CacheEntry> _entries;

		#endregion

		#region Profiler Markers

		/// <summary>
		/// Static, so every cache shares one marker for its Cache calls in the profiler.
		/// </summary>
		private static ProfilerMarker _AudioClipCache_Cache_Marker = new ProfilerMarker(nameof(AudioClipCache) + "." +
			nameof(Cache));

		#endregion

		#region Constructor

		/// <summary>
		/// The capacity is fixed here; a larger cache needs a new instance.
		/// </summary>
		public AudioClipCache(int capacity)
		{
			CreateCache(capacity);
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Cache the requested <paramref name="clipReference"/>.
		/// </summary>
		public void Cache(AssetReferenceT<AudioClip> clipReference)
		{
		}

		/// <inheritdoc />
		public override void Destroy()
		{
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Sets up storage for up to the given number of entries.
		/// </summary>
		private void CreateCache(int capacity)
		{
		}

		/// <summary>
		/// Callable when no cache exists yet.
		/// </summary>
		private void ClearCacheIfExists()
		{
		}

		#endregion
	}
}
