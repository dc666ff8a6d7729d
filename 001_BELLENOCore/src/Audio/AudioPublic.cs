using UnityEngine;

namespace BELLENO.Core.Audio
{
	/// <summary>
	/// The audio names the game plays by: clips, design variables, playback modes, and the layers
	/// of an emitter that play them.
	/// </summary>
	public static class AudioPublic
	{
		public enum Playback
		{
			ONCE,
			NO_REPEAT_SHUFFLE
		}

		public enum Clips
		{
			CutsceneAmbience
		}

		public enum DesignVariables
		{
			CutsceneState
		}

		/// <summary>
		/// One layer of an emitter: how it picks among its clips, and whether it plays.
		/// </summary>
		public class PublicLayer
		{
			public Playback ClipPlayback { get; private set; } = Playback.ONCE;

			public bool IsPlaying { get; private set; }

			public PublicLayer Clip(Clips clip)
			{
				return this;
			}

			public PublicLayer Clip(AudioClip clip)
			{
				return this;
			}

			/// <summary>
			/// Makes the layer play one of its clips at random, picked by the playback mode.
			/// </summary>
			public PublicLayer RandomClipGroup(Playback playback = Playback.NO_REPEAT_SHUFFLE)
			{
				ClipPlayback = playback;
				return this;
			}

			public PublicLayer ImmediateDesignVariable(DesignVariables variable, float value, Playback playback = Playback.ONCE)
			{
				return this;
			}

			public PublicLayer Play()
			{
				IsPlaying = true;
				return this;
			}

			public void End()
			{
				IsPlaying = false;
			}

			public void EndNoFade()
			{
				IsPlaying = false;
			}
		}
	}
}
