using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using UnityEngine;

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
        /// The video preferences of the profile.
        /// </summary>
        public class PreferencesData
        {
            public AAMode Option_AntiAliasingMode = AAMode.SMAA;
            public bool Option_VSync = true;
        }

        public static ProfileData Instance { get; } = new ProfileData();

        public static PreferencesData Preferences { get; } = new PreferencesData();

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

        public void ApplyPreferences()
        {
            QualitySettings.vSyncCount = Preferences.Option_VSync ? 1 : 0;
            AppliedAntiAliasingMode = Preferences.Option_AntiAliasingMode;
        }
    }
}
