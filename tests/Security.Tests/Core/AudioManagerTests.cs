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
			var bank = ScriptableObject.CreateInstance<AudioEventBank>();
			bank.AudioEventLookup = new Dictionary<string, AudioEvent>();
			foreach (string name in eventNames)
				bank.AudioEventLookup[name] = new AudioEvent { EventName = name };
			var config = ScriptableObject.CreateInstance<AudioManagerConfig>();
			config.AudioBank = bank;
			config.AudioClipCacheCapacity = cacheCapacity;
			config.AudioListenerManagerConfig = new AudioListenerManagerConfig { InitialSize = new GameObject("Audio root").transform };
			config.DefaultMixerSnapshot = new AudioMixerSnapshot();
			return new BELLENO.Core.World(config).GameSystems.Get<AudioManager>();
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
	}
}
