/*
 * Loads, checks and saves the player's local settings as one JSON file under the app's persistent
 * data folder, and holds the video quality tables and unlock-notice state. LoadOrCreateNew reads
 * and deserialises that file, falls back to CreateNew when the file is missing or unreadable, then
 * runs ValidatePreferences, which may correct the last selected quality level and save the result.
 * SaveToFile first has the GalmeVo and community-unlock sections re-encode their in-memory data
 * into their serialised strings, then writes the whole object. Video quality values are copied out
 * of shared static tables, so edits to a player's settings never change the tables themselves.
 */
using System;
using CalviZa;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using GalmeVo;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;

namespace JALTETOR
{
	public partial class LocalPreferences
	{
		/// <summary>
		/// Holds a seen flag and the set of unlockable names the player has already been told
		/// about; the list stays null until the first TryAddNotifiedUnlockableName call creates it.
		/// </summary>
		public class PelteNiaCountyPreferences
		{
			[SerialisedProperty]
			private bool _hasSeenJALTETORBlurb;

			[SerialisedProperty]
			private List<UnlockableName> _notifiedUnlockableNames;

			public bool hasSeenJALTETORBlurb {
				get
				{
					return _hasSeenJALTETORBlurb;
				}
				set
				{
					_hasSeenJALTETORBlurb = value;
				}
			}

			/// <summary>
			/// Returns null, not an empty sequence, until a name has been added, because the
			/// backing list is created lazily; ValidatePreferences looks for that null.
			/// </summary>
			public IEnumerable<UnlockableName> notifiedUnlockableNames
			{
				get
				{
					return _notifiedUnlockableNames;
				}
			}

			/// <summary>
			/// Adds the name only if List.Contains does not already find it, returning true for a
			/// new entry and false for a duplicate, so a caller can notify once per name; adding A
			/// and then A again returns true and then false.
			/// </summary>
			public bool TryAddNotifiedUnlockableName(UnlockableName unlockable)
			{
				if (_notifiedUnlockableNames == null)
				{
					_notifiedUnlockableNames = new List<UnlockableName>()
					{
						unlockable,
					};
					return true;
				}
				else
				{
					if (!_notifiedUnlockableNames.Contains(unlockable))
					{
						_notifiedUnlockableNames.Add(unlockable);
						return true;
					}
					return false;
				}
			}

			/// <summary>
			/// Empties the list but keeps the instance, so afterwards notifiedUnlockableNames
			/// yields an empty sequence rather than null; with no list yet it does nothing.
			/// </summary>
			public void ClearNotifiedUnlockableNames()
			{
				if (_notifiedUnlockableNames != null)
				{
					_notifiedUnlockableNames.Clear();
				}
			}
		}

		/// <summary>
		/// Holds the chosen quality level, frame limit, safe area and vsync mode, plus a private
		/// copy of per-feature quality values that starts from the recommended level's table.
		/// </summary>
		public class VideoPreferences
		{
			public enum VSyncMode
			{
				Disabled,
				EveryFrame,
				EverySecondFrame,
				EveryThirdFrame,
				EveryFourthFrame,
			}

			public enum ShadowQualityMode
			{
				Off,
				Low,
				Medium,
				High,
			}

			public enum TextureQualityMode
			{
				Low,
				Medium,
				High,
				VeryHigh,
			}

			public enum PostProcessingQualityMode
			{
				VeryLow,
				Low,
				Medium,
				High,
				VeryHigh,
			}

			public enum AmbientOcclusionMode
			{
				None,
				SSAO,
				HBAO
			}

			/// <summary>
			/// Normal is the first member, so the `default` written in several tables below means
			/// Normal.
			/// </summary>
			public enum AmbientOcclusionQualityMode
			{
				Normal,
				High,
				VeryHigh,
				Off
			}

			public enum AntiAliasingMode
			{
				Off,
				FXAA,
				SMAA,
				TAA
			}
			public enum AntiAliasingQualityMode
			{
				Low,
				Medium,
				High
			}

			public enum AnimationSkinningQualityMode
			{
				Low,
				High,
				GPU
			}

			/// <summary>
			/// Copies the recommended level's table so this instance owns its values; the static
			/// tables are shared by every instance and must stay unchanged.
			/// </summary>
			public VideoPreferences()
			{
				_qualityPreferences = GetDefaultsForCurrentQualityLevel().Copy();
			}

			/// <summary>
			/// Starts as Auto, which GetDefaultsForQualityLevel has no case for, so it maps to
			/// LowValues.
			/// </summary>
			[SerialisedProperty]
			private QualityLevels.QualityLevel _lastSelectedQualityLevel = QualityLevels.QualityLevel.Auto;
			public QualityLevels.QualityLevel LastSelectedQualityLevel
			{
				get { return _lastSelectedQualityLevel; }
				set { _lastSelectedQualityLevel = value; }
			}

			[SerialisedProperty]
			private int _framerateLimit = PS5SupportManager.highMarginFrameRate;
			public int FramerateLimit
			{
				get { return _framerateLimit; }
				set { _framerateLimit = value; }
			}

			[SerialisedProperty]
			private float _safeArea = 90.0f;
			public float SafeArea
			{
				get { return _safeArea; }
				set { _safeArea = value; }
			}

			[SerialisedProperty]
			private VSyncMode _VSyncMode = VSyncMode.Disabled;
			public VSyncMode VSync
			{
				get { return _VSyncMode; }
				set { _VSyncMode = value; }
			}

			/// <summary>
			/// The getter hands out the live instance, so changes made through it are what get
			/// saved; the reset method swaps in a fresh copy instead of editing it.
			/// </summary>
			[SerialisedProperty]
			private VideoQualityPreferencesValues _qualityPreferences = null;
			public VideoQualityPreferencesValues QualityPreferences
			{
				get { return _qualityPreferences; }
			}

			/// <summary>
			/// Draws from DetermineRecommendedQualityLevel, not from LastSelectedQualityLevel, so
			/// it restores the Low table whatever level is currently selected.
			/// </summary>
			public void ResetToDefaultsForCurrentQualityLevel()
			{
				_qualityPreferences = GetDefaultsForCurrentQualityLevel().Copy();
			}

			/// <summary>
			/// Stores the safe-area width as a percentage of the full screen width; a 1824-pixel
			/// safe width on a 1920-pixel screen gives 1824 / 1920 * 100 = 95.
			/// </summary>
			public void ResetSafeAreaToDefaultValues()
			{
				_safeArea = Screen.safeArea.width / (float)Screen.width * 100.0f;
			}

			/// <summary>
			/// Compares the live values against the given level's shared table through
			/// UnsafeTools.Memcmp and returns true when that call reports any difference.
			/// </summary>
			public bool IsOverriddenFromDefaults(QualityLevels.QualityLevel qualityLevel)
			{
				var defaults = GetDefaultsForQualityLevel(qualityLevel);
				return UnsafeTools.Memcmp(_qualityPreferences, defaults) != 0;
			}

			/// <summary>
			/// The level new preferences start from: the lowest desktop level, which every machine runs.
			/// </summary>
			public static QualityLevels.QualityLevel DetermineRecommendedQualityLevel()
			{
				return QualityLevels.QualityLevel.Low;
			}

			public static VideoQualityPreferencesValues GetDefaultsForCurrentQualityLevel()
			{
				return GetDefaultsForQualityLevel(DetermineRecommendedQualityLevel());
			}

			/// <summary>
			/// Returns the shared table itself, so callers copy it before changing it, as the
			/// constructor and the reset method do; Auto and any level without a case fall back to
			/// LowValues.
			/// </summary>
			public static VideoQualityPreferencesValues GetDefaultsForQualityLevel(QualityLevels.QualityLevel level)
			{
				switch (level)
				{
					case QualityLevels.QualityLevel.Switch: return SwitchValues;
					case QualityLevels.QualityLevel.PS4: return PS4Values;
					case QualityLevels.QualityLevel.PS5: return PS5Values;
					case QualityLevels.QualityLevel.XboxOne: return XboxOneValues;
					case QualityLevels.QualityLevel.XboxSeriesX: return XboxSeriesXValues;
					case QualityLevels.QualityLevel.VeryLow: return VeryLowValues;
					case QualityLevels.QualityLevel.Low: return LowValues;
					case QualityLevels.QualityLevel.Medium: return MediumValues;
					case QualityLevels.QualityLevel.High: return HighValues;
					case QualityLevels.QualityLevel.VeryHigh: return VeryHighValues;
				}
				return LowValues;
			}

			public void LogCurrentValues()
			{
				var str = BELLENOJsonUtility.ToJsonString(_qualityPreferences);
				Debug.LogFormat("Video preferences: {0}", str);
			}

			/// <summary>
			/// One set of per-feature render settings; the field initialisers fill any field a
			/// table below leaves out, such as AnimationSkinningQualityMode, which only HighValues
			/// and VeryHighValues set.
			/// </summary>
			public class VideoQualityPreferencesValues
			{
				[SerialisedProperty]
				public ShadowQualityMode ShadowQuality = ShadowQualityMode.High;
				[SerialisedProperty]
				public TextureQualityMode TextureQuality = TextureQualityMode.High;
				[SerialisedProperty]
				public PostProcessingQualityMode PostProcessingQuality = PostProcessingQualityMode.High;
				[SerialisedProperty]
				public AmbientOcclusionMode AmbientOcclusionMode = AmbientOcclusionMode.SSAO;
				[SerialisedProperty]
				public AmbientOcclusionQualityMode AmbientOcclusionQualityMode = AmbientOcclusionQualityMode.Normal;
				[SerialisedProperty]
				public AntiAliasingMode AntiAliasing = AntiAliasingMode.SMAA;
				[SerialisedProperty]
				public AntiAliasingQualityMode AntiAliasingQuality = AntiAliasingQualityMode.High;
				[SerialisedProperty]
				public AnimationSkinningQualityMode AnimationSkinningQualityMode = AnimationSkinningQualityMode.Low;
				[SerialisedProperty]
				public float RenderScale = 100.0f;
				[SerialisedProperty]
				public int MSAACount = 0;
				[SerialisedProperty]
				public bool Bloom = true;
				[SerialisedProperty]
				public bool AnisoFiltering = true;
				[SerialisedProperty]
				public bool DepthOfField = true;
				[SerialisedProperty]
				public float CharacterCullBias = 1f;
				[SerialisedProperty]
				public float CharacterCullMin = 0f;
				[SerialisedProperty]
				public float CharacterCullMax = 50f;
				[SerialisedProperty]
				public float GlobalLODBias = 1f;
				[SerialisedProperty]
				public float MaxCameraZoomScalar = 1f;

				/// <summary> A copy of these values, so changing it leaves these untouched. </summary>
				public VideoQualityPreferencesValues Copy() => (VideoQualityPreferencesValues)MemberwiseClone();
			}

			/// <summary>
			/// Same values as VeryLowValues.
			/// </summary>
			public static readonly VideoPreferences.VideoQualityPreferencesValues SwitchValues = new VideoPreferences.VideoQualityPreferencesValues()
			{
				ShadowQuality = VideoPreferences.ShadowQualityMode.Low,
				TextureQuality = VideoPreferences.TextureQualityMode.Medium,
				PostProcessingQuality = VideoPreferences.PostProcessingQualityMode.Low,
				AmbientOcclusionMode = VideoPreferences.AmbientOcclusionMode.None,
				AmbientOcclusionQualityMode = default,
				AntiAliasing = VideoPreferences.AntiAliasingMode.FXAA,
				AntiAliasingQuality = VideoPreferences.AntiAliasingQualityMode.Medium,
				RenderScale = 100.0f,
				MSAACount = 0,
				Bloom = false,
				AnisoFiltering = false,
				DepthOfField = false,
				CharacterCullBias = 1f,
				CharacterCullMin = 0f,
				CharacterCullMax = 15f,
				GlobalLODBias = 0.5f,
				MaxCameraZoomScalar = 0.5f,
			};

			public static readonly VideoPreferences.VideoQualityPreferencesValues PS4Values = new VideoPreferences.VideoQualityPreferencesValues()
			{
				ShadowQuality = VideoPreferences.ShadowQualityMode.Low,
				TextureQuality = VideoPreferences.TextureQualityMode.High,
				PostProcessingQuality = VideoPreferences.PostProcessingQualityMode.Medium,
				AmbientOcclusionMode = VideoPreferences.AmbientOcclusionMode.None,
				AmbientOcclusionQualityMode = default,
				AntiAliasing = VideoPreferences.AntiAliasingMode.FXAA,
				AntiAliasingQuality = VideoPreferences.AntiAliasingQualityMode.Medium,
				RenderScale = 100.0f,
				MSAACount = 0,
				Bloom = false,
				AnisoFiltering = false,
				DepthOfField = false,
				CharacterCullBias = 1f,
				CharacterCullMin = 0f,
				CharacterCullMax = 15f,
				GlobalLODBias = 0.5f,
				MaxCameraZoomScalar = 0.5f,
			};

			/// <summary>
			/// Same values as XboxSeriesXValues; these two are the only console tables that use
			/// SMAA and turn on bloom and anisotropic filtering.
			/// </summary>
			public static readonly VideoPreferences.VideoQualityPreferencesValues PS5Values = new VideoPreferences.VideoQualityPreferencesValues()
			{
				ShadowQuality = VideoPreferences.ShadowQualityMode.Low,
				TextureQuality = VideoPreferences.TextureQualityMode.VeryHigh,
				PostProcessingQuality = VideoPreferences.PostProcessingQualityMode.Medium,
				AmbientOcclusionMode = VideoPreferences.AmbientOcclusionMode.None,
				AmbientOcclusionQualityMode = VideoPreferences.AmbientOcclusionQualityMode.Normal,
				AntiAliasing = VideoPreferences.AntiAliasingMode.SMAA,
				AntiAliasingQuality = VideoPreferences.AntiAliasingQualityMode.Medium,
				RenderScale = 100.0f,
				MSAACount = 0,
				Bloom = true,
				AnisoFiltering = true,
				DepthOfField = false,
				CharacterCullBias = 1f,
				CharacterCullMin = 0f,
				CharacterCullMax = 50f,
				GlobalLODBias = 1f,
				MaxCameraZoomScalar = 1f,
			};

			public static readonly VideoPreferences.VideoQualityPreferencesValues XboxOneValues = new VideoPreferences.VideoQualityPreferencesValues()
			{
				ShadowQuality = VideoPreferences.ShadowQualityMode.Low,
				TextureQuality = VideoPreferences.TextureQualityMode.VeryHigh,
				PostProcessingQuality = VideoPreferences.PostProcessingQualityMode.Medium,
				AmbientOcclusionMode = VideoPreferences.AmbientOcclusionMode.None,
				AmbientOcclusionQualityMode = default,
				AntiAliasing = VideoPreferences.AntiAliasingMode.FXAA,
				AntiAliasingQuality = VideoPreferences.AntiAliasingQualityMode.Medium,
				RenderScale = 100.0f,
				MSAACount = 0,
				Bloom = false,
				AnisoFiltering = false,
				DepthOfField = false,
				CharacterCullBias = 1f,
				CharacterCullMin = 0f,
				CharacterCullMax = 20f,
				GlobalLODBias = 1f,
				MaxCameraZoomScalar = 1f,
			};

			public static readonly VideoPreferences.VideoQualityPreferencesValues XboxSeriesXValues = new VideoPreferences.VideoQualityPreferencesValues()
			{
				ShadowQuality = VideoPreferences.ShadowQualityMode.Low,
				TextureQuality = VideoPreferences.TextureQualityMode.VeryHigh,
				PostProcessingQuality = VideoPreferences.PostProcessingQualityMode.Medium,
				AmbientOcclusionMode = VideoPreferences.AmbientOcclusionMode.None,
				AmbientOcclusionQualityMode = VideoPreferences.AmbientOcclusionQualityMode.Normal,
				AntiAliasing = VideoPreferences.AntiAliasingMode.SMAA,
				AntiAliasingQuality = VideoPreferences.AntiAliasingQualityMode.Medium,
				RenderScale = 100.0f,
				MSAACount = 0,
				Bloom = true,
				AnisoFiltering = true,
				DepthOfField = false,
				CharacterCullBias = 1f,
				CharacterCullMin = 0f,
				CharacterCullMax = 50f,
				GlobalLODBias = 1f,
				MaxCameraZoomScalar = 1f,
			};

			/// <summary>
			/// Differs from LowValues only in CharacterCullMax, which is 15 here against 25.
			/// </summary>
			public static readonly VideoPreferences.VideoQualityPreferencesValues VeryLowValues = new VideoPreferences.VideoQualityPreferencesValues()
			{
				ShadowQuality = VideoPreferences.ShadowQualityMode.Low,
				TextureQuality = VideoPreferences.TextureQualityMode.Medium,
				PostProcessingQuality = VideoPreferences.PostProcessingQualityMode.Low,
				AmbientOcclusionMode = VideoPreferences.AmbientOcclusionMode.None,
				AmbientOcclusionQualityMode = default,
				AntiAliasing = VideoPreferences.AntiAliasingMode.FXAA,
				AntiAliasingQuality = VideoPreferences.AntiAliasingQualityMode.Medium,
				RenderScale = 100.0f,
				MSAACount = 0,
				Bloom = false,
				AnisoFiltering = false,
				DepthOfField = false,
				CharacterCullBias = 1f,
				CharacterCullMin = 0f,
				CharacterCullMax = 15f,
				GlobalLODBias = 0.5f,
				MaxCameraZoomScalar = 0.5f,
			};

			public static readonly VideoPreferences.VideoQualityPreferencesValues LowValues = new VideoPreferences.VideoQualityPreferencesValues()
			{
				ShadowQuality = VideoPreferences.ShadowQualityMode.Low,
				TextureQuality = VideoPreferences.TextureQualityMode.Medium,
				PostProcessingQuality = VideoPreferences.PostProcessingQualityMode.Low,
				AmbientOcclusionMode = VideoPreferences.AmbientOcclusionMode.None,
				AmbientOcclusionQualityMode = default,
				AntiAliasing = VideoPreferences.AntiAliasingMode.FXAA,
				AntiAliasingQuality = VideoPreferences.AntiAliasingQualityMode.Medium,
				RenderScale = 100.0f,
				MSAACount = 0,
				Bloom = false,
				AnisoFiltering = false,
				DepthOfField = false,
				CharacterCullBias = 1f,
				CharacterCullMin = 0f,
				CharacterCullMax = 25f,
				GlobalLODBias = 0.5f,
				MaxCameraZoomScalar = 0.5f,
			};

			public static readonly VideoPreferences.VideoQualityPreferencesValues MediumValues = new VideoPreferences.VideoQualityPreferencesValues()
			{
				ShadowQuality = VideoPreferences.ShadowQualityMode.Low,
				TextureQuality = VideoPreferences.TextureQualityMode.High,
				PostProcessingQuality = VideoPreferences.PostProcessingQualityMode.Medium,
				AmbientOcclusionMode = VideoPreferences.AmbientOcclusionMode.None,
				AmbientOcclusionQualityMode = default,
				AntiAliasing = VideoPreferences.AntiAliasingMode.FXAA,
				AntiAliasingQuality = VideoPreferences.AntiAliasingQualityMode.Medium,
				RenderScale = 100.0f,
				MSAACount = 0,
				Bloom = false,
				AnisoFiltering = false,
				DepthOfField = false,
				CharacterCullBias = 1f,
				CharacterCullMin = 0f,
				CharacterCullMax = 40f,
				GlobalLODBias = 1f,
				MaxCameraZoomScalar = 1f,
			};

			/// <summary>
			/// Unlike every table above it, this one sets shadows, post-processing and
			/// anti-aliasing quality to High and turns on SSAO and depth of field.
			/// </summary>
			public static readonly VideoPreferences.VideoQualityPreferencesValues HighValues = new VideoPreferences.VideoQualityPreferencesValues()
			{
				ShadowQuality = VideoPreferences.ShadowQualityMode.High,
				TextureQuality = VideoPreferences.TextureQualityMode.VeryHigh,
				PostProcessingQuality = VideoPreferences.PostProcessingQualityMode.High,
				AmbientOcclusionMode = VideoPreferences.AmbientOcclusionMode.SSAO,
				AmbientOcclusionQualityMode = VideoPreferences.AmbientOcclusionQualityMode.Normal,
				AntiAliasing = VideoPreferences.AntiAliasingMode.SMAA,
				AntiAliasingQuality = VideoPreferences.AntiAliasingQualityMode.High,
				RenderScale = 100.0f,
				MSAACount = 0,
				Bloom = true,
				AnisoFiltering = true,
				DepthOfField = true,
				CharacterCullBias = 1f,
				CharacterCullMin = 0f,
				CharacterCullMax = 50f,
				GlobalLODBias = 1f,
				MaxCameraZoomScalar = 1f,
				AnimationSkinningQualityMode = VideoPreferences.AnimationSkinningQualityMode.High,
			};

			/// <summary>
			/// Differs from HighValues only in post-processing, which is VeryHigh here, and in
			/// CharacterCullMax, which is 90 against 50.
			/// </summary>
			public static readonly VideoPreferences.VideoQualityPreferencesValues VeryHighValues = new VideoPreferences.VideoQualityPreferencesValues()
			{
				ShadowQuality = VideoPreferences.ShadowQualityMode.High,
				TextureQuality = VideoPreferences.TextureQualityMode.VeryHigh,
				PostProcessingQuality = VideoPreferences.PostProcessingQualityMode.VeryHigh,
				AmbientOcclusionMode = VideoPreferences.AmbientOcclusionMode.SSAO,
				AmbientOcclusionQualityMode = VideoPreferences.AmbientOcclusionQualityMode.Normal,
				AntiAliasing = VideoPreferences.AntiAliasingMode.SMAA,
				AntiAliasingQuality = VideoPreferences.AntiAliasingQualityMode.High,
				RenderScale = 100.0f,
				MSAACount = 0,
				Bloom = true,
				AnisoFiltering = true,
				DepthOfField = true,
				CharacterCullBias = 1f,
				CharacterCullMin = 0f,
				CharacterCullMax = 90f,
				GlobalLODBias = 1f,
				MaxCameraZoomScalar = 1f,
				AnimationSkinningQualityMode = VideoPreferences.AnimationSkinningQualityMode.High,
			};
		}

		/// <summary>
		/// The five section fields stay null until CreateNew fills them or the deserialiser sets
		/// them; SaveToFile uses null-conditional calls for the two encoded sections.
		/// </summary>
		[SerialisedProperty]
		private GalmeVoPreferences _galmeVoPreferences = null;
		public GalmeVoPreferences GalmeVo
		{
			get
			{
				return _galmeVoPreferences;
			}
		}

		[SerialisedProperty]
		private AudioPreferences _audioPreferences = null;
		public AudioPreferences Audio
		{
			get
			{
				return _audioPreferences;
			}
		}

		[SerialisedProperty]
		private VideoPreferences _videoPreferences = null;
		public VideoPreferences Video
		{
			get
			{
				return _videoPreferences;
			}
		}

		[SerialisedProperty]
		private PelteNiaCountyPreferences _pelteNiaCountyPreferences = null;
		public PelteNiaCountyPreferences PelteNiaCounty
		{
			get
			{
				return _pelteNiaCountyPreferences;
			}
		}

		[SerialisedProperty]
		private CommunityUnlockablePreferences _communityUnlockablePreferences = null;
		public CommunityUnlockablePreferences CommunityUnlockables
		{
			get
			{
				return _communityUnlockablePreferences;
			}
		}

		/// <summary>
		/// Resolves to persistentDataPath/UserPreferences; SaveToFile creates this folder the first
		/// time it finds it missing.
		/// </summary>
		private static IPlatformDirectoryInfo PreferencesDirectoryPath
		{
			get
			{
                return new BELLENO.Core.DiskDirectoryInfo(Path.Combine(UnityEngine.Application.persistentDataPath, "UserPreferences"));
			}
		}

		private static string PreferencesFileName
		{
			get
			{
				return string.Concat("Preferences", ".", "json");
			}
		}

		/// <summary>
		/// Resolves to UserPreferences/Preferences.json, the single file that both loading and
		/// saving use.
		/// </summary>
		private static IPlatformFileInfo PreferencesFilePath
		{
			get
			{
				var path = PreferencesDirectoryPath;
				return path.GetFile(PreferencesFileName);
			}
		}

		/// <summary>
		/// The encoded sections must write back before serialising, because only their _data
		/// strings carry the SerialisedProperty mark; their in-memory info would otherwise not
		/// reach the file.
		/// </summary>
		public void SaveToFile()
		{
			CommunityUnlockables?.WriteBackUnlockableInfo();
			GalmeVo?.WriteBackLoginInfo();

			var path = PreferencesDirectoryPath;
			// Creates the folder through its parent, because the write below needs the folder to
			// exist.
			if (!path.Exists())
			{
				path.GetParent().CreateSubDirectory(path.GetName());
			}

			using (Stream fileStream = PreferencesFilePath.OpenWrite())
			using (StreamWriter fileStreamWriter = new StreamWriter(fileStream))
			{
				// Serialises this object, with every section, into one JSON string; Flush pushes
				// the text through the writer before the streams close.
				var serialiser = new SimpleJSON2.JSONSerialiser();
				var configJSONObject = serialiser.WriteValue(this);

				var str = configJSONObject.ToString();

				fileStreamWriter.Write(str);
				fileStreamWriter.Flush();
			}
		}

		/// <summary>
		/// Returns loaded preferences when the file parses and fresh ones otherwise, so the result
		/// is never null.
		/// </summary>
		public static LocalPreferences LoadOrCreateNew()
		{
			LocalPreferences preferences = null;
			bool disableQualityAutodetect = false;
			if (PreferencesFilePath.Exists())
			{
				// Any read or parse failure is logged and leaves preferences null, and the next
				// step then replaces them with fresh defaults.
				try
				{
					using (Stream fileStream = PreferencesFilePath.OpenRead())
					using (StreamReader fileStreamReader = new StreamReader(fileStream))
					{
						var str = fileStreamReader.ReadToEnd();

						var deserializer = new SimpleJSON2.JSONDeserialiser();
						var jsonObject = SimpleJSON2.SimpleJSON.Parse(str);
						preferences = (LocalPreferences)deserializer.ReadValue(jsonObject, typeof(LocalPreferences));
					}
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Debug.LogErrorFormat("Exception while loading preferences {0}", e);
				}
			}

			// Only fresh preferences pass true for disableQualityAutodetect into validation;
			// loaded ones are checked with the flag false.
			if (preferences == null)
			{
				preferences = CreateNew();
				disableQualityAutodetect = true;
			}

			string validityCheckMessages = null;
			// Saves only when validation reports a problem, so the corrected quality level reaches
			// disk; fresh preferences that pass validation are not written here.
			if (!ValidatePreferences(preferences, ref validityCheckMessages, disableQualityAutodetect))
			{
				Debug.LogWarning(validityCheckMessages);

				preferences.SaveToFile();
			}

			return preferences;
		}

		private static LocalPreferences CreateNew()
		{
			// The initial state of the preferences should be LOW
			// but preserve the current settings
			var video = new VideoPreferences();
			video.LastSelectedQualityLevel = QualityLevels.QualityLevel.Low;
			// The reset uses the recommended level, which is also Low, so the table copied in
			// matches the Low selection made above.
			video.ResetToDefaultsForCurrentQualityLevel();

			// Creates every section, so none of the null checks in SaveToFile or
			// ValidatePreferences fire for new preferences.
			LocalPreferences prefs = new LocalPreferences
			{
				_audioPreferences = new AudioPreferences(),
				_videoPreferences = video,
				_galmeVoPreferences = new GalmeVoPreferences(),
				_pelteNiaCountyPreferences = new PelteNiaCountyPreferences(),
				_communityUnlockablePreferences = new CommunityUnlockablePreferences(),
			};

			return prefs;
		}

		/// <returns>False if there's a problem with the loaded prefs</returns>
		private static bool ValidatePreferences(LocalPreferences preferences, ref string validityCheckMessages, bool disableQualityAutodetect)
		{
			QualityLevels.QualityLevel foundQualityLevel;
			// CheckPolyCount decides whether the video settings are allowed and reports its
			// messages and the level it settled on; that level replaces LastSelectedQualityLevel
			// only when the check fails.
			bool hasQualityProblem = !CheckPolyCount.ValidateGraphicsSettingsAreAllowed(preferences.Video, out validityCheckMessages, out foundQualityLevel, disableQualityAutodetect);
			if (hasQualityProblem)
			{
				preferences.Video.LastSelectedQualityLevel = foundQualityLevel;
			}
			// Cleared before the checks so that a type name left over from an earlier run does not
			// label these asserts; each check sets it just before its own assert.
			Debug.assertTypeName = null;
			if (preferences.CommunityUnlockables != null)
			{
				// This functionality is pretty recent.
				// These list nested structures however would be pretty good candidates to try to create a pretty generic fallback
				// to ensure the deserialised object's fields never end up null.
				if (preferences.CommunityUnlockables.CachedUnlocks == null)
				{
					Debug.assertTypeName = nameof(CommunityUnlockablePreferences);
					Debug.assert(preferences.CommunityUnlockables.CachedUnlocks != null);
				}
			}
			if(preferences.PelteNiaCounty != null)
			{
				// This functionality is pretty recent.
				// These list nested structures however would be pretty good candidates to try to create a pretty generic fallback
				// to ensure the deserialised object's fields never end up null.
				if (preferences.PelteNiaCounty.notifiedUnlockableNames == null)
				{
					Debug.assertTypeName = nameof(PelteNiaCountyPreferences);
					Debug.assert(preferences.PelteNiaCounty.notifiedUnlockableNames != null);
				}
			}
			// Runs after both checks so that any assert raised above is sent in one call; the
			// return value reflects only the video check, so a null list is reported but never
			// triggers a save.
			ErrorTelemetry.SendDebugAssertTelemetry();
			return !hasQualityProblem;
		}
	}
}
