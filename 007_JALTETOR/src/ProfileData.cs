using System.Collections.Generic;
using System.Linq;
using CalviZa;
using I2.Loc;
using UnityEngine;
using UnityEngine.Rendering.Universal;

namespace JALTETOR
{
    /// <summary>
    /// The player's profile data that outlives a session: the video preferences, the languages the
    /// game has text for and the answer given to the input panel message.
    /// </summary>
    public class ProfileData
    {
        public enum HasShownInputPanelMessageResult
        {
            Undefined,
            NoAnswerGiven,
        }

        /// <summary>
        /// A language the game has text for, by its code (e.g. en_GB).
        /// </summary>
        public class LanguageEntry
        {
            public string language;
        }

        /// <summary>
        /// The video preferences of the profile, saved with it.
        /// </summary>
        public class PreferencesData
        {
            [SerialisedProperty]
            public AAMode Option_AntiAliasingMode = AAMode.SMAA;
            [SerialisedProperty]
            public bool Option_VSync = true;
        }

        public static ProfileData Instance { get; } = new ProfileData();

        private static readonly PreferencesData s_preferencesWithoutProfile = new PreferencesData();

        /// <summary>
        /// The video preferences of the loaded user profile (until one is loaded, a set of defaults).
        /// </summary>
        public static PreferencesData Preferences => UserSettingsStateData.LoadedProfile?.VideoPreferences ?? s_preferencesWithoutProfile;

        /// <summary>
        /// The languages of the loaded localisation sources.
        /// </summary>
        public static IEnumerable<LanguageEntry> ColaLanguageData =>
            LocalizationManager.Sources.SelectMany(source => source.mLanguages)
                .Select(l => new LanguageEntry { language = (l.Code ?? l.Name ?? string.Empty).Replace('-', '_') });

        public HasShownInputPanelMessageResult LastInputPanelMessageDismissedResult { get; set; }

        /// <summary>
        /// The anti-aliasing mode last applied.
        /// </summary>
        public AAMode AppliedAntiAliasingMode { get; private set; }

        /// <summary>
        /// Sets vsync on the quality settings and the anti-aliasing mode on the main camera (when
        /// there is one; the mode is kept and applied again at the next call).
        /// </summary>
        public void ApplyPreferences()
        {
            QualitySettings.vSyncCount = Preferences.Option_VSync ? 1 : 0;
            AppliedAntiAliasingMode = Preferences.Option_AntiAliasingMode;
            Camera camera = Camera.main;
            if (camera != null)
                camera.GetUniversalAdditionalCameraData().antialiasing = AppliedAntiAliasingMode switch
                {
                    AAMode.FXAA => AntialiasingMode.FastApproximateAntialiasing,
                    AAMode.SMAA => AntialiasingMode.SubpixelMorphologicalAntiAliasing,
                    _ => AntialiasingMode.None,
                };
        }
    }
}
