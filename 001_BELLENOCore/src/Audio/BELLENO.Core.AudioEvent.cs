/*
 * Serializable description of one audio event: clip lists for intro, main body and outro, plus
 * German and Mandarin variants of the main list, each clip carrying its own volume and weight. It
 * also holds playback settings such as priority, looping, pitch range, pan, spatial blend, 3D
 * rolloff and an instance cap. A nested player is created on first use, cached, and hands the
 * event to an AudioEmitter to play. Language helpers list the requested language then English, and
 * resolve any language to this same event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Audio;

namespace BELLENO.Core.Audio
{
	[Serializable]
	public class AudioEvent
	{
		[Serializable]
		public class Clip
		{
			[SerializeField]
			public string AudioClipName;

			public AssetReferenceT<AudioClip> AudioClipRef;

			public AudioClip AudioClip;

			public TextAsset Subtitles;

			public bool DontUseClipNameForSubtitles;

			public float Volume;

			public float Weight;
		}

		public string EventName;

		public List<AudioEvent.Clip> IntroClips;

		public List<AudioEvent.Clip> Clips;

		public List<AudioEvent.Clip> OutroClips;

		public List<AudioEvent.Clip> ClipsGerman;

		public List<AudioEvent.Clip> ClipsMandarin;

		public int Priority;

		public bool IsLooping;

		public bool DoNotTrackSourceMovement;

		public bool IsMuted;

		public AudioMixerGroup MixerGroup;

		public bool DontUseAllClipNamesForSubtitles;

		public bool HasCustomEventOverride;

		public float Pitch;

		public bool RandomizePitch;

		public float MinPitch;

		public float MaxPitch;

		public float StereoPan;

		public bool Spatialize;

		public float SpatialBlend;

		public float ReverbZoneMix;

		public bool Auto3DRollOff;

		public float Auto3DMinRadiusMultiplier;

		public float Auto3DMaxRadiusMultiplier;

		public AudioRolloffMode VolumeRollOff;

		public AnimationCurve CustomRollOffCurve;

		public float DopplerLevel;

		public float Spread;

		public float MaxDistance;

		public float MinDistance;

		public int MaxInstances;

		public bool PlayClipsOrderedAndShuffled;

		/// <summary>
		/// Plays the event on an emitter, the clip picked at random by weight.
		/// </summary>
		public class RandomPlayer
		{
			private readonly AudioEvent _audioEvent;

			public RandomPlayer(AudioEvent audioEvent)
			{
				_audioEvent = audioEvent;
			}

			public void Play(AudioEmitter emitter)
			{
				// The emitter is set up with this event and its own current AttachedTo before Play
				// is called.
				emitter.SetupEmitter(emitter.AttachedTo, _audioEvent);
				emitter.Play();
			}
		}

		/// <summary>
		/// Kept out of Unity serialization, so a loaded event has no player until one is requested.
		/// </summary>
		[NonSerialized]
		private RandomPlayer _random;

		/// <summary>
		/// Created on first access and reused afterwards, so every call on the same event returns
		/// the same player.
		/// </summary>
		public RandomPlayer Random => _random ??= new RandomPlayer(this);

		/// <summary>
		/// The language asked for first, then English.
		/// </summary>
		public IEnumerable<AudioManager.AudioLanguageInternal> GetLanguagesInFallbackOrder(AudioManager.AudioLanguageInternal language)
		{
			yield return language;
			// English is skipped when it was the request, so it never appears twice: English
			// yields only English, German yields German then English.
			if (language != AudioManager.AudioLanguageInternal.English)
				yield return AudioManager.AudioLanguageInternal.English;
		}

		/// <summary>
		/// The event to play for the language: this event holds the clips of every language.
		/// </summary>
		public AudioEvent GetOverrideLanguageOrFallback(AudioManager.AudioLanguageInternal language)
		{
			return this;
		}
	}
}
