using System.Collections.Generic;
using BELLENO.Core.Audio;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

namespace Security.Tests.Core
{
	/// <summary>
	/// The world's audio manager plays the events of its bank on pooled emitters, as far as its clip
	/// cache has room, and plays nothing while paused.
	/// </summary>
	[Collection("AudioManager.Instance")]
	public class AudioManagerTests
	{
		private static AudioManager CreateAudioManager(int cacheCapacity, params string[] eventNames)
		{
			return new BELLENO.Core.World(CreateConfig(cacheCapacity, eventNames)).GameSystems.Get<AudioManager>();
		}

		private static AudioManagerConfig CreateConfig(int cacheCapacity, params string[] eventNames)
		{
			var bank = ScriptableObject.CreateInstance<AudioEventBank>();
			bank.AudioEventLookup = new Dictionary<string, AudioEvent>();
			foreach (string name in eventNames)
				bank.AudioEventLookup[name] = new AudioEvent { EventName = name };
			var config = ScriptableObject.CreateInstance<AudioManagerConfig>();
			config.AudioBank = bank;
			config.AudioClipCacheCapacity = cacheCapacity;
			config.AudioListenerManagerConfig = new AudioListenerManagerConfig { InitialSize = new GameObject("Audio root").transform };
			config.DefaultMixerSnapshot = new AudioMixerSnapshot();
			return config;
		}

		[Fact]
		public void PlaysBankEventsOnFreeEmittersUntilPausedOrTheCacheIsFull()
		{
			AudioManager audio = CreateAudioManager(2, "Click", "Hover", "Boom");

			AudioEmitter click = audio.PlayAudioEvent("Click");
			Assert.NotNull(click);
			Assert.True(click.IsPlaying);
			Assert.Equal("Click", click.AudioEvent.EventName);
			Assert.Equal("AudioListener", click.transform.parent.name);

			Assert.Null(audio.PlayAudioEvent("Missing"));

			audio.Pause();
			Assert.Null(audio.PlayAudioEvent("Hover"));
			audio.Resume();

			AudioEmitter hover = audio.PlayAudioEvent("Hover");
			Assert.NotNull(hover);
			Assert.NotSame(click, hover);
			Assert.True(click.IsPlaying);

			// Both cache slots are taken by Click and Hover: Boom can't load, so it doesn't play.
			Assert.Null(audio.PlayAudioEvent("Boom"));
		}

		[Fact]
		public void FalloffIsFullInsideTheMinRadiusAndHalfwayAtMidDistance()
		{
			AudioManagerConfig config = CreateConfig(1);
			config.SilentFrustumDistance = 100f;
			config.MinRadiusFraction = 0.1f;
			config.MaxRadiusFraction = 0.5f;
			AudioManager audio = new BELLENO.Core.World(config).GameSystems.Get<AudioManager>();

			// Radii 10 and 50: 30 away is halfway, and a sound 4 away from the listener is at full volume.
			Assert.Equal(0.5f, audio.CalculateLowPassFilterFalloff(30f, 1f, 1f), 3);
			Vector3 listener = GameObject.Find("AudioListener").transform.position;
			Assert.Equal(1f, audio.Get3DFalloffValue(listener + new Vector3(4f, 0f, 0f)), 3);
		}
	}
}
