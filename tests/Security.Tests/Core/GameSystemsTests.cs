using BELLENO.Core;
using BELLENO.Core.Audio;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

namespace Security.Tests.Core
{
	/// <summary>
	/// The world's game systems are ticked in each phase of a frame, and none of them while the world is paused.
	/// </summary>
	[Collection("AudioManager.Instance")]
	public class GameSystemsTests
	{
		private class Counter : IGameSystemUpdate, IGameSystemLateUpdate, IGameSystemFixedUpdate
		{
			public int Updates, LateUpdates, FixedUpdates;
			public void OnUpdate() => Updates++;
			public void OnLateUpdate() => LateUpdates++;
			public void OnFixedUpdate() => FixedUpdates++;
			public void Destroy() { }
		}

		[Fact]
		public void WorldTicksRegisteredSystemsUntilPaused()
		{
			var config = ScriptableObject.CreateInstance<AudioManagerConfig>();
			config.AudioListenerManagerConfig = new AudioListenerManagerConfig { InitialSize = new GameObject("Audio root").transform };
			config.DefaultMixerSnapshot = new AudioMixerSnapshot();
			var world = new BELLENO.Core.World(config);
			var counter = world.GameSystems.Add(new Counter());

			Assert.Same(AudioManager.Instance, world.GameSystems.Get<AudioManager>());
			Assert.Same(counter, world.GameSystems.Get<Counter>());

			world.FixedUpdate();
			world.Update();
			world.LateUpdate();
			Assert.Equal((1, 1, 1), (counter.Updates, counter.LateUpdates, counter.FixedUpdates));

			// While paused, none of the three phases ticks the counter.
			world.PauseAllSystems();
			world.FixedUpdate();
			world.Update();
			world.LateUpdate();
			Assert.Equal((1, 1, 1), (counter.Updates, counter.LateUpdates, counter.FixedUpdates));

			world.ResumeAllSystems();
			world.Update();
			Assert.Equal(2, counter.Updates);

			// Once removed, the system is no longer ticked, so Updates stays at 2.
			world.GameSystems.Remove(counter, true);
			world.Update();
			Assert.Equal(2, counter.Updates);
		}
	}
}
