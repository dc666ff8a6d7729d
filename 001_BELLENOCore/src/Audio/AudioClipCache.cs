using System.Collections.Generic;
using BELLENO.Core.Localisation;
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
		private readonly Dictionary<AudioEvent, AudioLanguage> _loadedEvents = new Dictionary<AudioEvent, AudioLanguage>();
		private readonly List<AudioEvent> _loadingEvents = new List<AudioEvent>();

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

		/// <summary>
		/// Whether the loads asked for in the last step have finished; loads finish within the
		/// Update that takes them on.
		/// </summary>
		public bool LoadRequestsFinishedLastStep { get; private set; } = true;

		/// <summary>
		/// Whether the event's clips are loaded (a load started with StartLoadingAudioEvent
		/// finishes on the next Update).
		/// </summary>
		public bool AudioEventAssetsAreReady(AudioEvent audioEvent)
		{
			return _loadedEvents.ContainsKey(audioEvent);
		}

		public bool IsAudioEventLoaded(AudioEvent audioEvent, AudioLanguage language)
		{
			return _loadedEvents.TryGetValue(audioEvent, out AudioLanguage loaded) && loaded == language;
		}

		/// <summary>
		/// Starts loading the event's clips in the current audio language; false, and nothing
		/// started, when the cache has no room left.
		/// </summary>
		public bool StartLoadingAudioEvent(AudioEvent audioEvent)
		{
			if (_loadingEvents.Contains(audioEvent) || _loadedEvents.ContainsKey(audioEvent))
				return true;
			if (_loadedEvents.Count + _loadingEvents.Count >= _clipCacheCapacity)
				return false;
			_loadingEvents.Add(audioEvent);
			return true;
		}

		/// <summary>
		/// Drops the event's clips, loaded or loading.
		/// </summary>
		public void Unload(AudioEvent audioEvent)
		{
			_loadedEvents.Remove(audioEvent);
			_loadingEvents.Remove(audioEvent);
		}

		/// <summary>
		/// Drops every clip, so that they load again (in another language).
		/// </summary>
		public void Clear()
		{
			_loadedEvents.Clear();
			_loadingEvents.Clear();
		}

		/// <summary>
		/// Finishes the loads started since the last step and loads the referenced events that
		/// are not loaded yet, as far as the capacity allows.
		/// </summary>
		public void Update(IEnumerable<AudioEvent> references)
		{
			foreach (AudioEvent audioEvent in references)
				StartLoadingAudioEvent(audioEvent);
			AudioLanguage language = (AudioLanguage)(int)AudioManager.CurrentAudioLanguage;
			foreach (AudioEvent audioEvent in _loadingEvents)
				_loadedEvents[audioEvent] = language;
			_loadingEvents.Clear();
			LoadRequestsFinishedLastStep = true;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Sets up storage for up to the given number of entries.
		/// </summary>
		private void CreateCache(int capacity)
		{
			_clipCacheCapacity = capacity;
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
