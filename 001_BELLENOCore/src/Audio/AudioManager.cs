using System;
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using Unity.Profiling;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

namespace BELLENO.Core.Audio
{
/// <summary>
/// This class implements a custom 3D audio solution for <project> using the Unity audio system.
/// </summary>
public class AudioManager : MustCallDestroy, IGameSystem, IGameSystemUpdate, IGameSystemLateUpdate
{
    /// <summary>
    /// Member order must match AudioLanguage, because languages are converted by casting the
    /// integer value.
    /// </summary>
    public enum AudioLanguageInternal
    {
        // Reminder: This must map across to AudioLanguage in Localisation. Added separate enum so can add to the dropdown list in the inspector view.

        English, // en
        German, //de
        Mandarin, // zn

        /// <summary>
        /// Count marks the number of languages and is not a language itself.
        /// </summary>
        Count
    }   
	
	public static AudioLanguageInternal CurrentAudioLanguage = AudioLanguageInternal.English;
    
    private static ProfilerMarker _AudioManager_Update_DisableEmitter_Marker =
        new ProfilerMarker("AudioManager.Update_DisableEmitter");
    
    public GameObject EmittersGameObject => _audioEmittersGameObject;
    
	// Config

    private readonly AudioManagerConfig _config;

	private readonly GameObject _audioEmittersGameObject;

	private readonly AudioListenerManager _audioListenerManager;

	private readonly AudioClipCache _audioClipCache;

    private const int kMaxEmitters = 128;
    private readonly List<AudioEmitter> _emitterPool = new List<AudioEmitter>(kMaxEmitters);

    private readonly AudioMixer _audioMixer;
	private readonly AudioEventBank _audioBank;
	private readonly List<AudioEmitter> _activeEmitters = new List<AudioEmitter>();

    private UnityEngine.Audio.AudioMixerSnapshot _defaultAudioMixerSnapshot;
    private UnityEngine.Audio.AudioMixerSnapshot _activeAudioMixerSnapshot; 
    private List< AudioMixerSnapshotData > _audioMixerSnapshots = new List< AudioMixerSnapshotData >();
    
    /// <summary>
    /// Both radii scale the same silent frustum distance, e.g. distance 100 with fractions 0.1 and
    /// 0.5 gives radii 10 and 50.
    /// </summary>
    public float StandardMinRadius => _config.SilentFrustumDistance * _config.MinRadiusFraction;
    public float StandardMaxRadius => _config.SilentFrustumDistance * _config.MaxRadiusFraction;

    public AudioEventBookmarks EventBookmarks => _bookmarks;
    private AudioEventBookmarks _bookmarks;
    private IAudioEventCustomOverrideHandler _customOverrideHandler;

    public AudioClipCache AudioClipCache => _audioClipCache;
    public AudioEventBank AudioEventBank => _audioBank;

    private GameObject _debugAudioGameObject;
    
    /// A register of dynamically limited values.
    private Dictionary<AudioEvent, List<AudioEmitter>> _maxInstanceAudioEvents;

    private int _pauseCount;

    public AudioManager(AudioManagerConfig config)
    {
        _config = config;

        // Setup the emitter root gameobject
        _audioEmittersGameObject = new GameObject("AudioManager emitters")
        {
            isStatic = true // so far - none of the emitters have been moved at runtime. so we'll keep them static to avoid movement of their attached audio sources
        };
        _audioEmittersGameObject.transform.SetParent(config.AudioListenerManagerConfig.InitialSize.parent);

        // AudioListenerManager must be created before creating emitters, because emitters may reference it.
        _audioListenerManager = new AudioListenerManager(config.AudioListenerManagerConfig);
        
        CreateNewEmitterInPool();
        _audioClipCache = new AudioClipCache(config.AudioClipCacheCapacity);
        
        _audioMixer = config.AudioMixer;
        _audioBank = config.AudioBank;

        _maxInstanceAudioEvents = new Dictionary<AudioEvent, List< AudioEmitter>>();

        // Without a configured default snapshot the mixer snapshot named "Snapshot" is looked up.
        if (config.DefaultMixerSnapshot == null)
            _defaultAudioMixerSnapshot = _audioMixer.FindSnapshot( "Snapshot" );
        else
            _defaultAudioMixerSnapshot = config.DefaultMixerSnapshot;
        
        // This must run before the asserts and the transition below, because it sets
        // _activeAudioMixerSnapshot from the default when no snapshot has been pushed.
        UpdateActiveMixerSnapshot();
        
        Debug.Assert(_defaultAudioMixerSnapshot != null, "define the default audio mixer snapshopt");
        Debug.Assert(_activeAudioMixerSnapshot != null, "define the default audio mixer snapshopt");
        
        _activeAudioMixerSnapshot.TransitionTo( 0.0f );

        Instance = this;
        
        AudioLocalisationController.OnAudioLanguageChanged += OnAudioLanguageChanged;
    }

    private void CreateNewEmitterInPool()
    {
        if (_emitterPool.Count >= kMaxEmitters)
        {
            Debug.LogError("All audio emitters are in use!  Try increasing the pool size.");
            return;
        }

        var audioEmitter = AudioEmitter.Create();
        audioEmitter.transform.SetParent(_audioEmittersGameObject.transform, false);
        // New emitters are destroyed straight after creation so they enter the pool idle and are
        // only brought to life by Assign.
        audioEmitter.Destroy();
        _emitterPool.Add(audioEmitter);
    }

    public override void Destroy()
    {               
        _audioBank?.Destroy();
        _audioClipCache?.Destroy();
        _audioListenerManager?.Destroy();
        foreach (AudioEmitter emitter in _emitterPool)
        {
            emitter?.Destroy();
        }

        if (_audioEmittersGameObject != null)
        {
            GameObject.Destroy(_audioEmittersGameObject);
        }

        // Only clears the singleton when it still points here, so destroying an older manager does
        // not null out a newer one.
        if (Instance == this)
        {
            Instance = null;
        }

        AudioLocalisationController.OnAudioLanguageChanged -= OnAudioLanguageChanged;
    }
    
    public void OnAudioLanguageChanged()
    {
        // Cached clips belong to the previous language, so the whole cache is dropped and clips
        // load again for the new one.
        _audioClipCache.Clear();
    }
    
    public void SetEventBookmarks(AudioEventBookmarks bookmarks)
    {
        _bookmarks = bookmarks;
    }

    public void SetCustomEventHandler(IAudioEventCustomOverrideHandler handler)
    {
        _customOverrideHandler = handler;
    }

    public void Update()
    {
        // All other per-frame work, including the cache's own Update, waits until the previous
        // step's load requests have finished.
        if ( !AudioClipCache.LoadRequestsFinishedLastStep )
        {
            // Unloading / Loading is taking place, wait a frame before processing
            // more audio play / stop requests...
            return;
        }
        
        UpdateActiveMixerSnapshot();
        
		_audioListenerManager.Update();

        // Update emitters
        using ( _AudioManager_Update_DisableEmitter_Marker.Auto() )
        {
            _activeEmitters.RemoveAll(x => !x.IsPlaying);
            foreach (AudioEmitter emitter in _activeEmitters)
            {
                // Emitters disabled by a bookmark are re-enabled once the bookmark no longer
                // applies; while it still applies they are skipped so UpdateState is not called
                // again every frame.
                if (emitter.DisabledByBookmark)
                {
                    if (!EventBookmarks.IsAudioEventBookmarked(emitter.AudioEvent, emitter.ImpactSeverity, emitter.AudioSolveType, _bookmarks))
                    {
                        emitter.DisabledByBookmark = false;
                        emitter.UpdateState();
                    }
                    else
                    {
                        continue;
                    }
                }

                if (EventBookmarks.IsAudioEventBookmarked(emitter.AudioEvent, emitter.ImpactSeverity, emitter.AudioSolveType, _bookmarks))
                {
                    emitter.DisabledByBookmark = true;
                    emitter.UpdateState();
                }
            }
        }
        
        _audioClipCache.Update( AudioEvents.References ); // Update() will start to unload / load certain audio clips
    }
    
    public void OnUpdate()
    {
        Update();
    }

    public void OnLateUpdate()
    {
        _audioListenerManager.LateUpdate();
    }
    
	/// <summary>
	/// Changes the mix levels of the audio mixer parameter. Use this function to adjust how much of our audio is heard compared to others.
	/// </summary>
	/// <param name="param">The parameter to change. Example: "SFXLevel".</param>
	/// <param name="value">The parameter's new value.</param>
    public void SetMixerParam(string param, float value)
    {
	    if ( _audioMixer != null )
			_audioMixer.SetFloat(param, value);
    }




    #region Play Public Methods

    /// <summary>
	/// Request a AudioEmitter to play a audio event. You can set an optional audio source to play the event from. This will be treated as the center of the event in 3D space.
	/// It will no longer follow the listener around if you set a custom audio source.
	/// </summary>
    /// <param name="audioEventName">The name of the audio event to play.</param>
	/// <param name="source">The audio source from which to play the sound.</param>
    public AudioEmitter PlayAudioEvent(string audioEventName, GameObject source = null)
    {
        if (IsPaused())
        {
            return null;
        }
        
        AudioEvent audioEvent = FindAudioEvent( audioEventName );

        if ( audioEvent == null )
        {
            Debug.LogError($"AudioMgr::PlayAudioEvent. Cannot find audio event '{audioEventName}'.");
            return null;
        }
        
        return PlayAudioEvent(audioEvent, source );
    }

    /// <summary>
    /// Request a AudioEmitter to play a audio event.  You can set an optional audio source to play the event from. This will be treated as the center of the event in 3D space.
    /// It will no longer follow the listener around if you set a custom audio source.
    /// </summary>
    /// <param name="audioEvent">The audio event to play.</param>
    /// <param name="source">The audio source from which to play the sound.</param>
	public AudioEmitter PlayAudioEvent( AudioEvent audioEvent, GameObject source = null )
	{
        if ( IsPaused() )
        {
            return null;
        }
                
        if ( audioEvent == null )
        {
            return null;
        }

        audioEvent = HandleCustomEventOverride(audioEvent);
        // Events that were not preloaded are loaded on demand; unloading first frees room in the
        // cache, and when loading still cannot start the play request is dropped.
        if ( !AudioClipCache.AudioEventAssetsAreReady( audioEvent ) )
        {
            // Only chance assets don't get preloaded is for random events, bookmark events or if not StartPreloadAndCacheAudioEvent was called earlier in advance
            
            // Call unload so that there is sufficent space to load audio clips
            AudioClipCache.Unload( audioEvent );
            
            if (!AudioClipCache.StartLoadingAudioEvent( audioEvent) )
            {
                // Audio clips haven't been preloaded and there wasn't enough headroom to load them
                return null;
            }
        }
        
        // Find the next available source
        AudioEmitter emitter = GetFreeEmitter();

        if (emitter == null)
        {
            Debug.LogErrorFormat("Could not play {0}, no more free emitters available!", audioEvent.EventName);
            return null;
        }
        
        // Events bookmarked with no severity and no solve type are dropped before any emitter is
        // assigned; the later check repeats the test with the emitter's own severity and solve
        // type.
        if ( EventBookmarks.IsAudioEventBookmarked( audioEvent, AudioImpact.Severity.None, AudioImpact.SolveType.NotAppliable, _bookmarks ) )
        {
            return null;
        }
        
        // MaxInstances mechanic
        if (audioEvent.MaxInstances > 0)
        {
            List<AudioEmitter> emitters;

            if (!_maxInstanceAudioEvents.TryGetValue(audioEvent, out emitters))
            {
                emitters = new List<AudioEmitter>();
                _maxInstanceAudioEvents.Add(audioEvent, emitters);
            }

            // When the cap is reached the oldest tracked instance is stopped to make room, e.g.
            // with MaxInstances 2 a third play stops the first emitter; entries whose emitter has
            // finished or now plays another event are dropped first, so they do not count towards
            // the cap.
            emitters.RemoveAll(x => !x.IsPlaying || x.AudioEvent != audioEvent);
            if (emitters.Count >= audioEvent.MaxInstances)
            {
                AudioEmitter oldestMaxInstanceEmitter = emitters[0];
                oldestMaxInstanceEmitter.Stop();
                emitters.RemoveAt(0);
            }

            emitters.Add(emitter);
        }

        // Only used when a source is given; with no source the emitter follows the listener.
        var syncTag = source ? source.GetComponentInParent<SynchTag>() : null;
            
        // Assign the emitter to the source and store the event name with the emitter
        emitter.Assign( audioEvent, source,syncTag);
        if (!_activeEmitters.Contains(emitter))
        {
            _activeEmitters.Add(emitter);
        }
        
        
        if ( this._bookmarks != null )
        {
            if ( this.EventBookmarks.IsAudioEventBookmarked( audioEvent, emitter.ImpactSeverity, emitter.AudioSolveType, this._bookmarks ) )
            {
                emitter.DisabledByBookmark = true;
            }
        }
        
        // Activate the new emitter if its audio event isn't disabled
        if ( !source )
        {
            _audioListenerManager.ParentEmitterToListener(emitter);
        }
        else
        {
            _audioListenerManager.ParentEmitterToWorldPosition(emitter);
        }

        audioEvent.Random.Play( emitter );

        return emitter;
    }
    #endregion
    
    #region Control Public Methods
    /// <summary>
    /// Stop playing the specified emitter.
    /// </summary>
    public void StopEmitter(AudioEmitter emitter, bool playOutro = true)
    {
        emitter.Stop( playOutro );
    }
    
    /// <summary>
    /// Find an audio event with the specified name.
    /// </summary>
    public AudioEvent FindAudioEvent(string audioEventName)
    {
        var audioEvent = _audioBank.Find(audioEventName);

        if ( audioEvent == null)
        {
            Debug.LogErrorFormat("AudioMgr::FindAudioEvent. Cannot find '{0}' in audio bank.", audioEventName);
            return null;
        }

        if (!ProjectConfig.AudioLocalisationEnabled)
        {
            return audioEvent;
        }

        // Search through languages until one is readily available
        foreach (AudioLanguageInternal language in audioEvent.GetLanguagesInFallbackOrder(CurrentAudioLanguage))
        {
            // This cast relies on both enums having the same members in the same order, since the
            // integer value is reused.
            AudioLanguage languageAsPublic = (AudioLanguage) (int)language; // Reminder: AudioLanguage and AudioLanguageInternal needs to be kept in sync
            if (AudioClipCache.IsAudioEventLoaded( audioEvent, languageAsPublic ) )
            {
                return audioEvent;
            }
        }

        // None of the event assets are currently natively available, request for the current language
        AudioEvent fallbackEvent = audioEvent.GetOverrideLanguageOrFallback( CurrentAudioLanguage );
        
        return fallbackEvent;
    }
        
    /// <summary>
    /// Look at the audio event to determine which audio clips are involved and load them into memory
    /// in-advance of playing the audio event.
    /// </summary>
    public void StartPreloadAndCacheAudioEvent(string audioEventName )
    {
        var audioEvent = _audioBank.Find(audioEventName);

        if ( audioEvent == null)
        {
            Debug.LogErrorFormat("AudioMgr::StartPreloadAndCacheAudioEvent. Cannot find '{0}' in audio bank.", audioEventName);
            return;
        }

        if ( AudioClipCache.AudioEventAssetsAreReady( audioEvent ) )
        {
            return;
        }
        

        AudioClipCache.StartLoadingAudioEvent( audioEvent );
    }


    /// <summary>
    /// Returns the next available audio emitter in the pool. If none are available, an error is reported.
    /// </summary>
    private AudioEmitter GetFreeEmitter()
    {
        // An emitter is free when it is not playing, so the first idle one is reused before the
        // pool grows; the pool grows by one emitter per exhausted request, up to kMaxEmitters.
        AudioEmitter emitter = _emitterPool.Find(x => !x.IsPlaying);

        if (emitter == null)
        {
            int poolCount = _emitterPool.Count;
            CreateNewEmitterInPool();
            // CreateNewEmitterInPool returns nothing, so growth is detected by the count; at the
            // cap the count stays the same and null is returned.
            if (_emitterPool.Count > poolCount)
            {
                emitter = _emitterPool[poolCount];
            }
        }

        return emitter;
    }

    #endregion


    /// <summary>
    /// Singleton instance of the audio manager.
    /// </summary>
    public static AudioManager Instance { get; private set; }
    
    #region Static Utility functions for quickly playing audio events

    /// <summary>
    /// Request a AudioEmitter to play a audio event by name.  You can set an optional audio source to play the event from.
    /// This will be treated as the center of the event in 3D space.
    /// It will no longer follow the listener around if you set a custom audio source.
    /// </summary>
    public static AudioEmitter Play(string audioEvent, GameObject source = null)
    {
        if ( AudioManager.Instance == null )
        {
            return null;
        }
        
        return AudioManager.Instance.PlayAudioEvent(audioEvent, source);
    }

    /// <summary>
    /// Stop playing the audio specified emitter. Turn off playOutro if you want the sound to stop immediately instead of decaying naturally.
    /// </summary>
    public static void Stop(AudioEmitter emitter, bool playOutro = true)
    {
        if ( AudioManager.Instance == null )
        {
            return;
        }
        
        AudioManager.Instance.StopEmitter( emitter, playOutro );
    }

    public static AudioEmitter FindEmitter(int hash)
    {
        if ( AudioManager.Instance == null )
        {
            return null;
        }
        
        return AudioManager.Instance._emitterPool.Find(x => x.GetHashCode() == hash);
    }

    private void UpdateActiveMixerSnapshot()
    {
        // find the mixer snapshot which has the highest priority - if no snapshot is found - default to _defaultAudioMixerSnapshot
        UnityEngine.Audio.AudioMixerSnapshot newSnapshot;
        if ( _audioMixerSnapshots.Count == 0 )
        {
            newSnapshot = _defaultAudioMixerSnapshot;        
        }
        else
        {
            // The list is sorted by ascending priority, so the last entry holds the highest
            // priority; on equal priorities the most recently pushed one is not guaranteed to win,
            // because the stable sort keeps push order and the later push sits last only among its
            // equals.
            newSnapshot = _audioMixerSnapshots[ _audioMixerSnapshots.Count - 1 ].SnapShot;
        }

        // note - always cache in the member variable "_activeAudioMixerSnapShot" even when the snapshot hasn't changed, 
        // because the reference resides in the AudioSetupConfig editor file and UnityEngine occasionally destroys references 
        // referred to in that asset
        _activeAudioMixerSnapshot = newSnapshot; 

        if ( _activeAudioMixerSnapshot == null )
        {
            Debug.Log("'AudioManager.cs::PopAudioMixerSnapshot'. Error: _activeAudioMixerSnapshot == null!");
        }
    }

    public void PushActiveMixerSnapshot( System.Object source, int priority, UnityEngine.Audio.AudioMixerSnapshot audioMixerSnapshot ) 
    {
        AudioMixerSnapshotData snapShotData = new AudioMixerSnapshotData();
        snapShotData.Priority = priority;
        snapShotData.SourceID = source.GetHashCode();
        snapShotData.SnapShot = audioMixerSnapshot;

        _audioMixerSnapshots.Add( snapShotData );

        // OrderBy is a stable sort, so snapshots pushed with equal priority keep their push order
        // and the latest push of the top priority ends up last and becomes active.
        IEnumerable< AudioMixerSnapshotData > sortQuery =
            from sd in _audioMixerSnapshots
            orderby sd.Priority ascending
            select sd;

        _audioMixerSnapshots = sortQuery.ToList< AudioMixerSnapshotData >();


        UpdateActiveMixerSnapshot();
        // The 0.2 second transition also applies when the active snapshot did not change, so
        // pushing a lower-priority snapshot restarts the transition to the current one.
        _activeAudioMixerSnapshot.TransitionTo( 0.2f );
    }

    public void PopActiveMixerSnapshot( System.Object source, UnityEngine.Audio.AudioMixerSnapshot audioMixerSnapshot ) 
    {
        // Every entry pushed by this source is removed, whatever snapshot is passed, so one pop
        // undoes all pushes from the same source; sources are matched only by hash code, so two
        // sources with equal hashes pop each other.
        int sid = source.GetHashCode();

        _audioMixerSnapshots.RemoveAll( mixerData => 
        { return mixerData.SourceID == sid; } );

        UpdateActiveMixerSnapshot();
        _activeAudioMixerSnapshot.TransitionTo( 0.2f );
    }
    
    /// <summary>
    /// Returns a normalised falloff value at the given world space <em>distance</em>, using optional setup values for
    /// the autoRolloffMinRadius and autoRolloffMaxRadius of the audioEmitter.  By changing the min/max radii multipliers
    /// using the optional setup values, the autoRolloffMin/MaxRadius will be adjusted accordingly.
    /// </summary>
    public float CalculateLowPassFilterFalloff(float distance, float autoRolloffMinRadiusMultiplier, float autoRolloffMaxRadiusMultiplier)
    {
        float radiusSize = ( StandardMaxRadius * autoRolloffMaxRadiusMultiplier ) - ( StandardMinRadius * autoRolloffMinRadiusMultiplier );
        // Returns 1 - (distance - min')/(max' - min') with min' and max' the scaled radii, e.g.
        // min' 10, max' 50, distance 30 gives (40-30+10)/40 = 0.5; equal radii divide by zero.
        return ( radiusSize - distance + ( StandardMinRadius * autoRolloffMinRadiusMultiplier ) ) / radiusSize;
    }

    /// <summary>
    /// Returns a normalised falloff value at the given world space <em>distance</em>, using optional setup values for
    /// the autoRolloffMinRadius and autoRolloffMaxRadius of the audioEmitter.  By changing the min/max radii multipliers
    /// using the optional setup values, the autoRolloffMin/MaxRadius will be adjusted accordingly.
    /// </summary>
    public float CalculateHighPassFilterFalloff(float distance, float autoRolloffMinRadiusMultiplier, float autoRolloffMaxRadiusMultiplier)
    {
        float radiusSize = ( StandardMaxRadius * autoRolloffMaxRadiusMultiplier ) - ( StandardMinRadius * autoRolloffMinRadiusMultiplier );
        // Gives 0 at the scaled min radius and 1 at the scaled max radius, e.g. min' 10, max' 50,
        // distance 30 gives 0.5; it is not clamped.
        return ( distance - ( StandardMinRadius * autoRolloffMinRadiusMultiplier ) ) / radiusSize;
    }

    /// <summary>
    /// Returns a normalised falloff value, for the given world space position of this audio emitter, which is bounded by the
    /// standard min and max radii of the audio emitters.
    /// If an audio emitter is position outside of its max radius limit, the falloff value returned will start decreasing into a
    /// negative value, which is useful in certain situations to trigger emitter system behaviours.         
    /// </summary>
    private float GetSignedFalloffDistance(Vector3 position)
    {
        Vector3 listenerPos = _audioListenerManager.ListenerObject.transform.position;
        var distance = (listenerPos - position).magnitude;

        // Inside the min radius the full range max - min is returned, so the falloff stays at its
        // maximum; outside it, it becomes negative past the max radius.
        if (distance < StandardMinRadius)
        {
            return StandardMaxRadius - StandardMinRadius;
        }

        return StandardMaxRadius - distance;
    }

    /// <summary>
    /// Return a normalised falloff value -0 = Far, 1 = Close - Bounded by min and max radii
    /// </summary>
    public float Get3DFalloffValue( Vector3 position ) 
    {
        var signedDistance = GetSignedFalloffDistance(position);
        // E.g. min 10, max 50 and distance 30 give 20/40 = 0.5; values beyond the max radius clamp
        // to 0.
        return Mathf.Clamp01(signedDistance / (StandardMaxRadius - StandardMinRadius));
    }

    public bool Is3DMixerGroup( UnityEngine.Audio.AudioMixerGroup mixerGroup ) 
    {
        return System.Array.Exists( _config.InWorldMixerGroups, element => element == mixerGroup);
    }

    public void Pause()
    {
        // Pauses nest; playback stays blocked until every Pause has a matching Resume.
        ++_pauseCount;

        if (OnPause != null)
        {
            OnPause();
        }
    }

    public void Resume()
    {
        // Resume never takes the count below zero, so unmatched resumes do not cancel a later
        // pause, while OnResume still fires on each call.
        if (_pauseCount > 0)
        {
            --_pauseCount;
        }

        if (OnResume != null)
        {
            OnResume();
        }
    }

    public bool IsPaused()
    {
        return _pauseCount > 0;
    }
    #endregion
    
    public System.Action OnPause;
    public System.Action OnResume;
    public System.Action<AudioMixerSnapshot> OnAudioMixerChanged;

    class AudioMixerSnapshotData
    {
        public int SourceID;
        public int Priority;
        public UnityEngine.Audio.AudioMixerSnapshot SnapShot;
    }

    private AudioEvent HandleCustomEventOverride(AudioEvent sourceAudioEvent)
    {
        if (_customOverrideHandler == null)
        {
            return sourceAudioEvent;
        }

        if (_customOverrideHandler.HasCustomOverrideForAudioEvent(sourceAudioEvent))
        {
            AudioEvent overridedAudioEvent = _customOverrideHandler.GetCustomOverrideForAudioEvent(sourceAudioEvent);
            return overridedAudioEvent;
        }
        
        return sourceAudioEvent;
    }
    
    #region Private data

    private bool _isLoading;

    #endregion

    public void StartLoading()
    {
        _isLoading = true;
    }

    public void StopLoading()
    {
        _isLoading = false;
    }
}
}
