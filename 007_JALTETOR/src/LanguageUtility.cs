using System;
using BELLENO.Core.Audio;
using BELLENO.Core.Localisation;
using I2.Loc;

namespace JALTETOR
{
    /// <summary>
    /// The languages the game lists, and the languages the user chose for text and for speech.
    /// </summary>
    public static class LanguageUtility
    {
        /// <summary>
        /// The languages the game lists (those of Preferences.LanguagePreferences.Language), with
        /// their names and codes. Each ships as a language source of its own with no translations,
        /// so that it can be chosen and a term shows its key.
        /// </summary>
        public static readonly (Preferences.LanguagePreferences.Language Language, string Name, string Code)[] Languages =
        {
            (Preferences.LanguagePreferences.Language.English, "English", "en-GB"),
            (Preferences.LanguagePreferences.Language.French, "French", "fr-FR"),
            (Preferences.LanguagePreferences.Language.Italian, "Italian", "it-IT"),
            (Preferences.LanguagePreferences.Language.German, "German", "de-DE"),
            (Preferences.LanguagePreferences.Language.Spanish, "Spanish", "es-ES"),
            (Preferences.LanguagePreferences.Language.Polish, "Polish", "pl-PL"),
            (Preferences.LanguagePreferences.Language.SimplifiedChinese, "Chinese (Simplified)", "zh-CN"),
            (Preferences.LanguagePreferences.Language.TraditionalChinese, "Chinese (Traditional)", "zh-TW"),
            (Preferences.LanguagePreferences.Language.Korean, "Korean", "ko-KR"),
            (Preferences.LanguagePreferences.Language.BrazilianPortuguese, "Portuguese (Brazil)", "pt-BR"),
            (Preferences.LanguagePreferences.Language.Turkish, "Turkish", "tr-TR"),
            (Preferences.LanguagePreferences.Language.Japanese, "Japanese", "ja-JP"),
        };

        /// <summary>
        /// The language spoken lines play in.
        /// </summary>
        public static string AudioLanguage { get; private set; }

        /// <summary>
        /// Adds a source with no terms for each listed language that no loaded source has yet.
        /// </summary>
        public static void AddLanguageSources()
        {
            foreach (var listed in Languages)
            {
                if (LocalizationManager.GetTranslatedLanguageName(listed.Code) != null)
                    continue;
                var source = new LanguageSourceData();
                source.AddLanguage(listed.Name, listed.Code);
                LocalizationManager.Sources.Add(source);
            }
        }

        public static void SetDisplayLanguage(string language)
        {
            if (!string.IsNullOrEmpty(language))
                LocalizationManager.CurrentLanguage = language;
        }

        /// <summary>
        /// Keeps the language and has the core's audio play in the audio language of it (English
        /// for a language with no audio of its own); an unlisted language changes nothing.
        /// </summary>
        public static void SetAudioLanguage(string language)
        {
            AudioLanguage = language;
            foreach (var listed in Languages)
            {
                if (string.Equals(listed.Name, language, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(listed.Code, language?.Replace('_', '-'), StringComparison.OrdinalIgnoreCase))
                {
                    var audioLanguage = Preferences.LanguagePreferences.AudioLanguageFromLanguage(listed.Language);
                    AudioLocalisationController.SetAudioLanguage((AudioManager.AudioLanguageInternal)(int)audioLanguage);
                    return;
                }
            }
        }
    }
}
