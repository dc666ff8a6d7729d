using Unity.Profiling;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace BELLENO.Core.Audio
{
	/// <summary>
	/// Component used to manage the playing of AudioEvents.
	/// Use <see cref="AudioEmitter.Create"/> to create this component. It must be destroyed by the user when need
	/// (<see cref="Object.Destroy(UnityEngine.Object)"/>).
	/// </summary>
	public partial class AudioEmitter : MonoBehaviour
	{
		#region Profiler Markers

		/// <summary>
		/// Markers are static so every emitter reports under one name per method in the profiler
		/// instead of one per instance.
		/// </summary>
		private static ProfilerMarker _AudioEmitter_Create_Marker = new ProfilerMarker(nameof(AudioEmitter) + "." +
			nameof(Create));

		private static ProfilerMarker _AudioEmitter_SetupEmitter_Marker = new ProfilerMarker(nameof(AudioEmitter) + "." +
			nameof(SetupEmitter));

		private static ProfilerMarker _AudioEmitter_Clear_Marker = new ProfilerMarker(nameof(AudioEmitter) + "." +
			nameof(Clear));

		private static ProfilerMarker _AudioEmitter_LateUpdate_Marker = new ProfilerMarker(nameof(AudioEmitter) + "." +
			nameof(LateUpdate));

		private static ProfilerMarker _AudioEmitter_EnterImposterMode_Marker = new ProfilerMarker(nameof(AudioEmitter) +
			"." + nameof(EnterImposterMode));

		private static ProfilerMarker _AudioEmitter_ExitImposterMode_Marker = new ProfilerMarker(nameof(AudioEmitter) +
			"." + nameof(ExitImposterMode));

		private static ProfilerMarker _AudioEmitter_UpdateImposterMode_Marker = new ProfilerMarker(nameof(AudioEmitter) +
			"." + nameof(UpdateImposterMode));

		private static ProfilerMarker _AudioEmitter_ApplyAudioEvent_Marker = new ProfilerMarker(nameof(AudioEmitter) +
			"." + nameof(ApplyAudioEventAsync));

		#endregion

		#region Members

		/// <summary>
		/// The event set up by SetupEmitter; Clear sets it back to null, per the docs of those
		/// methods.
		/// </summary>
		private AudioEvent _audioEvent;
		/// <summary>
		/// Scene object the emitter is attached to; null after Clear.
		/// </summary>
		private Transform _attachedTo;
		private bool _isPaused;
		/// <summary>
		/// Volume last set on the emitter; the others hold the per-layer values.
		/// </summary>
		private float _volume;
		private float _mainAudioVolume;
		private float _introAudioVolume;
		private float _outroAudioVolume;
		/// <summary>
		/// True while clips are still loading; IsPreloading reports this flag.
		/// </summary>
		private bool _isPreLoadingClips;
		/// <summary>
		/// True while playback is simulated through _imposterState instead of the audio sources.
		/// </summary>
		private bool _isUsingImposter;
		/// <summary>
		/// A struct held by value: change its fields through this field, since a local copy's
		/// changes are lost.
		/// </summary>
		private ImposterState _imposterState = new ImposterState();
		/// <summary>
		/// One source per layer, so intro, main and outro play separately.
		/// </summary>
		private AudioSourceControl _introSource;
		private AudioSourceControl _mainSource;
		private AudioSourceControl _outroSource;
		private AudioEvent.Clip _mainClip;
		private AudioEvent.Clip _introClip;
		private AudioEvent.Clip _outroClip;
		/// <summary>
		/// Load handles for the three layers; a default handle is not valid and must not be
		/// released.
		/// </summary>
		private AsyncOperationHandle<AudioClip> _mainAudioClipAsyncOperationHandle;
		private AsyncOperationHandle<AudioClip> _introAudioClipAsyncOperationHandle;
		private AsyncOperationHandle<AudioClip> _outroAudioClipAsyncOperationHandle;

		#endregion

		#region Properties

		/// <summary>
		/// Whether the sounds are currently not playing.
		/// </summary>
		public bool Finished { get; }

		/// <summary>
		/// The volume of this emitter (0-1).
		/// </summary>
		public float Volume
		{
			// Reads the main layer's volume, not _volume.
			get => _mainAudioVolume;
			set
			{
			}
		}

		/// <summary>
		/// Duration of the event in seconds (time span from the start of if till the end of the last played clip).
		/// </summary>
		public float Duration { get; }

		/// <summary>
		/// The volume (0-1) that is being applied on the source.
		/// </summary>
		public float OutputVolume { get; }

		/// <summary>
		/// The attached <see cref="AudioEvent"/>.
		/// </summary>
		public AudioEvent AudioEvent => _audioEvent;

		/// <summary>
		/// The <see cref="Transform"/> this emitter is attached to.
		/// </summary>
		public Transform AttachedTo => _attachedTo;

		/// <summary>
		/// Gets the attached <see cref="AudioEvent"/>'s name.
		/// </summary>
		public string EventName { get; }

		#endregion

		#region Factory

		/// <summary>
		/// Creates an initialized instance of <see cref="AudioEmitter"/>.
		/// </summary>
		/// <returns></returns>
		public static AudioEmitter Create()
		{
			// Creation goes through this factory; the caller destroys the component.
			return new GameObject(nameof(AudioEmitter)).AddComponent<AudioEmitter>();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets a reference to the current (main) <see cref="AudioSourceControl"/>.
		/// </summary>
		public AudioSourceControl CurrentSourceControl => _mainSource;

		/// <summary>
		/// Attach the emitter to a <see cref="Transform"/>, and apply an <see cref="AudioEvent"/> prefab.
		/// This can also be used after an emitter has been stopped or cleared, to reuse the emitter.
		/// </summary>
		public void SetupEmitter(Transform attachedTo, AudioEvent audioEvent)
		{
		}

		/// <summary>
		/// Clears the emitter, values set in <see cref="SetupEmitter"/> become <see langword="null"/>.
		/// </summary>
		public void Clear()
		{
		}

		/// <summary>
		/// Clear the emitter, make disabled checks.
		/// </summary>
		private void OnDisable()
		{
		}

		/// <summary>
		/// Perform cleanup activity when main audio source is done executing, and handle imposter state updates.
		/// </summary>
		private void LateUpdate()
		{
		}

		/// <summary>
		/// Plays the event.
		/// </summary>
		public void Play()
		{
		}

		/// <summary>
		/// Plays event on the audio sources.
		/// </summary>
		private void Play_OnSources()
		{
		}

		/// <summary>
		/// Pauses the event.
		/// </summary>
		public void Pause()
		{
		}

		/// <summary>
		/// Pauses event on the audio sources.
		/// </summary>
		private void Pause_OnSources()
		{
		}

		/// <summary>
		/// Resumes the event which was running before a <see cref="Pause"/> was called.
		/// </summary>
		public void UnPause()
		{
		}

		/// <summary>
		/// Resumes the event on the audio sources.
		/// </summary>
		private void UnPause_OnSources()
		{
		}

		/// <summary>
		/// Stops the event.
		/// </summary>
		/// <summary>
		/// The layer the emitter plays now, and the one it was made with.
		/// </summary>
		public AudioPublic.PublicLayer layer { get; private set; } = new AudioPublic.PublicLayer();

		/// <summary>
		/// The transform the emitter follows; null leaves it where it is.
		/// </summary>
		public Transform transformToFollow { get => _attachedTo; set => _attachedTo = value; }

		/// <summary>
		/// Starts a fresh layer on the emitter; it becomes the emitter's current layer.
		/// </summary>
		public AudioPublic.PublicLayer CreateNewLayer()
		{
			layer = new AudioPublic.PublicLayer();
			return layer;
		}

		/// <summary>
		/// Ends the sound through the given call, then destroys the emitter.
		/// </summary>
		public void StopAndDestroy(System.Action endLayer)
		{
			endLayer?.Invoke();
			Stop(false);
			Destroy(gameObject);
		}

		public void Stop(bool playOutro = true)
		{
		}

		/// <summary>
		/// Stops a simulated emitter; no audio source is playing at this point.
		/// </summary>
		private void Stop_OnImposter(bool playOutro)
		{
		}

		/// <summary>
		/// With playOutro set, the outro may follow instead of a plain cut.
		/// </summary>
		private void Stop_OnSources(bool playOutro)
		{
		}

		/// <summary>
		/// Applies the information from an <see cref="AudioEvent"/> asynchronously, including loading necessary assets
		/// of the <see cref="AudioEvent"/>.
		/// </summary>
		private void ApplyAudioEventAsync(AudioEvent audioEvent)
		{
		}

		/// <summary>
		/// Checks that filters and assets loaded, also if <see cref="_audioEvent"/> is missing it considers those as
		/// loaded.
		/// </summary>
		private bool HaveAllClipDependenciesLoaded()
		{
			// Also counts as loaded when there is no event, so an empty emitter never waits here.
			return default;
		}

		/// <summary>
		/// Updates the (lowpass, radius) filters based on the current distance from the listener.
		/// </summary>
		private void UpdateFilters()
		{
		}

		/// <summary>
		/// Updates AudioSource radius based on lowpass filter at the moment (check for discontinuity or looping).
		/// </summary>
		private void UpdateAudioSourceRadius()
		{
		}

		/// <summary>
		/// Disable audio sources and transition to imposter state. A bit slow to transition to this state and recover
		/// from it, but once this state is already reached it's very performant (maintaining is even cheaper).
		/// </summary>
		private void EnterImposterMode()
		{
		}

		/// <summary>
		/// Disable checks for imposter mode, and resume audio sources.
		/// </summary>
		private void ExitImposterMode()
		{
		}

		/// <summary>
		/// Sets the active audio source, sets the correct time of playback, and checks if it should be playing.
		/// At the end, it resumes the audio source if it should be playing.
		/// </summary>
		private void ResumeAudioSourcesFromImposterState()
		{
		}

		/// <summary>
		/// Leaves preload mode and applies the preloaded clips to the audio sources.
		/// </summary>
		private void ExitPreloadModeAndApplyLoadedClips()
		{
		}

		/// <summary>
		/// During imposter mode there is no playback, yet the logic of the active audio clips still needs to be updated.
		/// </summary>
		private void UpdateImposterMode()
		{
		}

		/// <summary>
		/// Simulates the playback of an audio source so that <see cref="ImposterState"/> stays in sync with what the
		/// audio sources would have been if playing.
		/// </summary>
		/// <param name="sourceControl">The source control whose playback is simulated.</param>
		/// <param name="time">Total time in seconds spent on the whole simulation so far.</param>
		private static bool SimulateAudioSourceUpdate(AudioSourceControl sourceControl, ref float time)
		{
			// The time argument is by ref so elapsed time carries across calls over the whole
			// simulation.
			return default;
		}

		/// <summary>
		/// True while clips are still being preloaded.
		/// </summary>
		public bool IsPreloading() => _isPreLoadingClips;

		#endregion

		#region Pool

		private SynchTag _synchTag;
		private bool _isAssigned;

		/// <summary>
		/// Set while the event bookmarks silence the emitter.
		/// </summary>
		public bool DisabledByBookmark { get; set; }

		public AudioImpact.Severity ImpactSeverity { get; private set; } = AudioImpact.Severity.None;

		public AudioImpact.SolveType AudioSolveType { get; private set; } = AudioImpact.SolveType.NotAppliable;

		/// <summary>
		/// In use: assigned an event and not destroyed since.
		/// </summary>
		public bool IsPlaying => _isAssigned;

		/// <summary>
		/// The event the emitter plays, by its path (the event's name).
		/// </summary>
		public FMODUnity.EventReference EventReference => new FMODUnity.EventReference { Path = _audioEvent?.EventName };

		/// <summary>
		/// Plays the audio event of that name once through the audio manager; null when it can't play.
		/// </summary>
		public static AudioEmitter PlayOneShot(string audioEventName)
		{
			return AudioManager.Play(audioEventName);
		}

		/// <summary>
		/// Takes the emitter from the pool for the event, played from source (null: on the listener).
		/// </summary>
		public void Assign(AudioEvent audioEvent, GameObject source, SynchTag synchTag)
		{
			_audioEvent = audioEvent;
			_attachedTo = source != null ? source.transform : null;
			_synchTag = synchTag;
			_isAssigned = true;
			DisabledByBookmark = false;
		}

		/// <summary>
		/// Pauses the emitter while a bookmark silences it and plays on once it no longer does.
		/// </summary>
		public void UpdateState()
		{
			if (DisabledByBookmark)
				Pause();
			else
				UnPause();
		}

		/// <summary>
		/// Returns the emitter to the pool, idle.
		/// </summary>
		public void Destroy()
		{
			Clear();
			_audioEvent = null;
			_attachedTo = null;
			_synchTag = null;
			_isAssigned = false;
			DisabledByBookmark = false;
		}

		#endregion

		/// <summary>
		/// Maintains the state needed for imposter mode.
		/// </summary>
		private struct ImposterState
		{
			/// <summary>
			/// Listed in playback order; Intro is 0, so a new ImposterState starts on the intro.
			/// </summary>
			public enum EActiveSource
			{
				/// <summary>
				/// First layer, and the default of a new state.
				/// </summary>
				Intro,
				Main,
				/// <summary>
				/// Last layer; nothing follows it.
				/// </summary>
				Outro
			}

			/// <summary>
			/// Currently in which phase (audio source started playing) the emitter is playing.
			/// </summary>
			public EActiveSource ActiveAudioSource;
			/// <summary>
			/// Time in seconds total that the emitter has been in a playing state during imposter mode.
			/// </summary>
			public float Time;
			/// <summary>
			/// Whether simulation became finished during imposter mode.
			/// </summary>
			public bool Finished;
			/// <summary>
			/// Was <see cref="AudioSourceControl.Play"/> called at least once during imposter mode.
			/// </summary>
			public bool InvokedPlayAtLeastOnce;
		}
	}
}
