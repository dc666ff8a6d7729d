/*
 * Settings asset for AudioManager: its constructor takes the mixer, event bank, cache capacity and
 * default snapshot, falling back to the mixer's snapshot named "Snapshot" when that is null.
 */
using UnityEngine;
using UnityEngine.Audio;
using BELLENO.Core.Serialisation;

namespace BELLENO.Core.Audio
{
	public class AudioManagerConfig : ScriptableObjectWithID
	{
		public AudioMixer AudioMixer;
		public AudioEventBank AudioBank;
		public AudioMixerSnapshot DefaultMixerSnapshot;
		public int AudioClipCacheCapacity;
		public AudioListenerManagerConfig AudioListenerManagerConfig;
		/// <summary>
		/// Is3DMixerGroup tests membership in this array.
		/// </summary>
		public AudioMixerGroup[] InWorldMixerGroups;

		/// <summary>
		/// The standard radii are SilentFrustumDistance times these fractions, e.g. 100 × 0.1 and
		/// 0.5 give 10 and 50.
		/// </summary>
		public float MinRadiusFraction;
		public float MaxRadiusFraction;
		public float SilentFrustumDistance;

		public float Auto3DClosestLowPassCutoffFrequency;
		public float Auto3DFurthestLowPassCutoffFrequency;

		public float ClosestLowPassRadiusFraction;
		public float FurthestLowPassRadiusFraction;
		public float ClosestLowPassCutoffFrequency;
		public float FurthestLowPassCutoffFrequency;
    
		public float ClosestHighPassRadiusFraction;
		public float FurthestHighPassRadiusFraction;
		public float ClosestHighPassCutoffFrequency;
		public float FurthestHighPassCutoffFrequency;
	}
}
