/*
 * Keeps five volume levels, each clamped to 0..1 and snapped to tenths on every set, and raises
 * that channel's change callback with the stored value so listeners can apply it.
 */
using System;
using CalviZa;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
	public partial class LocalPreferences
	{
		public class AudioPreferences
		{
			/// <summary>
			/// Clamps first, then rounds to the nearest 0.1: 0.37 becomes 3.7, rounds to 4 and
			/// gives 0.4, while 1.4 clamps to 1 and -0.2 to 0. The callback fires on every set,
			/// even when the value does not change, and the other four volumes work the same way.
			/// </summary>
			public float MusicVolume
			{
				get
				{
					return _musicVolume;
				}
				set
				{
					const float increment = 1.0f / 10.0f;
					_musicVolume = (float)Math.Round(Mathf.Clamp01(value) / increment) * increment;
					MusicVolumeChanged?.Invoke(_musicVolume);
				}
			}

			public float MasterVolume
			{
				get
				{
					return _masterVolume;
				}
				set
				{
					const float increment = 1.0f / 10.0f;
					_masterVolume = (float)Math.Round(Mathf.Clamp01(value) / increment) * increment;
					MasterVolumeChanged?.Invoke(_masterVolume);
				}
			}

			public float SFXVolume
			{
				get
				{
					return _sfxVolume;
				}
				set
				{
					const float increment = 1.0f / 10.0f;
					_sfxVolume = (float)Math.Round(Mathf.Clamp01(value) / increment) * increment;
					SFXVolumeChanged?.Invoke(_sfxVolume);
				}
			}

			public float TannoyVolume
			{
				get
				{
					return _tannoyVolume;
				}
				set
				{
					const float increment = 1.0f / 10.0f;
					_tannoyVolume = (float)Math.Round(Mathf.Clamp01(value) / increment) * increment;
					TannoyVolumeChanged?.Invoke(_tannoyVolume);
				}
			}

			public float DJVolume
			{
				get
				{
					return _djVolume;
				}
				set
				{
					const float increment = 1.0f / 10.0f;
					_djVolume = (float)Math.Round(Mathf.Clamp01(value) / increment) * increment;
					DJVolumeChanged?.Invoke(_djVolume);
				}
			}

			/// <summary>
			/// Each backing field starts from its matching static default, and only these five
			/// fields carry the SerialisedProperty mark; the callbacks below do not.
			/// </summary>
			[SerialisedProperty]
			private float _musicVolume = _defaultMusicVolume;
			[SerialisedProperty]
			private float _masterVolume = _defaultMasterVolume;
			[SerialisedProperty]
			private float _sfxVolume = _defaultSfxVolume;
			[SerialisedProperty]
			private float _tannoyVolume = _defaultTannoyVolume;
			[SerialisedProperty]
			private float _djVolume = _defaultDjVolume;

			[NonSerialized]
			private static readonly float _defaultMasterVolume;
			[NonSerialized]
			private static readonly float _defaultMusicVolume;
			[NonSerialized]
			private static readonly float _defaultSfxVolume;
			[NonSerialized]
			private static readonly float _defaultTannoyVolume;
			[NonSerialized]
			private static readonly float _defaultDjVolume;

			public Action<float> MusicVolumeChanged = default;
			public Action<float> MasterVolumeChanged = default;
			public Action<float> SFXVolumeChanged = default;
			public Action<float> TannoyVolumeChanged = default;
			public Action<float> DJVolumeChanged = default;

			/// <summary>
			/// Writes the fields directly and bypasses the setters, so no change callback fires and
			/// listeners have to reread the values themselves.
			/// </summary>
			public void ResetToDefaultValues()
			{
				_musicVolume = _defaultMusicVolume;
				_masterVolume = _defaultMasterVolume;
				_sfxVolume = _defaultSfxVolume;
				_tannoyVolume = _defaultTannoyVolume;
				_djVolume = _defaultDjVolume;
			}
		}
	}
}
