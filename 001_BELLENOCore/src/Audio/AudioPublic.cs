using System.Collections.Generic;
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
		/// One layer of an emitter: the clips it plays, how it picks among them, and the design
		/// variables set on it.
		/// </summary>
		public class PublicLayer
		{
			private readonly List<object> _clips = new List<object>();
			private readonly Dictionary<DesignVariables, float> _designVariables = new Dictionary<DesignVariables, float>();

			public IReadOnlyList<object> ClipList => _clips;

			public Playback ClipPlayback { get; private set; } = Playback.ONCE;

			public bool IsPlaying { get; private set; }

			public PublicLayer Clip(Clips clip)
			{
				_clips.Add(clip);
				return this;
			}

			public PublicLayer Clip(AudioClip clip)
			{
				_clips.Add(clip);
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
				_designVariables[variable] = value;
				return this;
			}

			public float GetDesignVariable(DesignVariables variable) => _designVariables.TryGetValue(variable, out float value) ? value : 0f;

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
