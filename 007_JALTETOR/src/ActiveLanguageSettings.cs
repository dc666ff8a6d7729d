/*
 * Tracks the player's text and audio language on top of a Preferences object, and raises
 * OnCurrentLanguageChanged when the text language changes. ApplyPreferences must run first: until
 * then reads return NotSet and every setter does nothing. ApplyPreferences and
 * ResetToExpectedPlatformLanguage both force the text language to the platform recommendation,
 * which is always English. Each path that changes the text language also refreshes
 * ActiveAudioSettings.IsB3Language, which is true only for Russian. Codes such as "fr-FR" map to
 * enum values through a fixed table.
 */
using System;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR;

public class ActiveLanguageSettings : MustCallDestroy
{
    /// <summary>
    /// Null until ApplyPreferences; the null checks in every getter and setter key off it.
    /// </summary>
    private Preferences _preferences;

    public Preferences.LanguagePreferences.Language CurrentLanguage
    {
        get
        {
            if (_preferences == null)
            {
                return Preferences.LanguagePreferences.Language.NotSet;
            }

            return _preferences.Language.SelectedLanguage;
        }
        set
        {
            if (_preferences == null)
            {
                return;
            }

            // The old value is read before the write so the flag update and the event happen only
            // on a real change; assigning the same language again is silent.
            var currentLanguage = CurrentLanguage;
            _preferences.Language.SelectedLanguage = value;
            if (CurrentLanguage == currentLanguage)
            {
                return;
            }

            // The flag follows the text language: Russian sets it, and any other value clears it.
            ActiveAudioSettings.IsB3Language = value == Preferences.LanguagePreferences.Language.Russian;
            OnCurrentLanguageChanged?.Invoke();
        }
    }

    public event Action OnCurrentLanguageChanged;
    
    public Preferences.LanguagePreferences.AudioLanguage CurrentAudioLanguage
    {
        get { return _preferences == null ? Preferences.LanguagePreferences.AudioLanguage.NotSet : _preferences.Language.SelectedAudioLanguage; }
    }
    
    public void ApplyPreferences(Preferences preferences)
    {
        _preferences = preferences;
        var currentLanguage = CurrentLanguage;
        // Whatever language was stored is replaced by the platform recommendation here; for
        // example, a saved French becomes English, and the setter raises the event and updates the
        // flag itself.
        ApplyCorrectLanguageAtStartup();
        if (CurrentLanguage != currentLanguage)
        {
            OnCurrentLanguageChanged?.Invoke();
            ActiveAudioSettings.IsB3Language = CurrentLanguage == Preferences.LanguagePreferences.Language.Russian;
        }
    }

    public override void Destroy()
    {
    }

    public void OnLocManLanguageChanged()
    {
    }

    public void SetCurrentLanguageFromLanguageCode(string languageCode)
    {
        // Codes must match exactly, including case. An unknown or null code returns false and
        // leaves both the language and customLanguageSet untouched; for example, "en-US" does
        // nothing while "ru-RU" selects Russian.
        if (LanguageCodeToPrefLangauge(languageCode, out var language))
        {
            SetCurrentLanguage_Internal(language);
        }
    }
    
    public void SetAudioLanguageFromLanguage(Preferences.LanguagePreferences.Language language)
    {
        // Russian text gets Russian audio; every other language, NotSet included, gets English
        // audio.
        SetCurrentAudioLanguage_Internal(language == Preferences.LanguagePreferences.Language.Russian
            ? Preferences.LanguagePreferences.AudioLanguage.Russian
            : Preferences.LanguagePreferences.AudioLanguage.English);
    }

    public void SetCurrentAudioLanguage(Preferences.LanguagePreferences.AudioLanguage audioLanguage)
    {
        if (_preferences == null)
        {
            return;
        }

        SetCurrentAudioLanguage_Internal(audioLanguage);
    }

    public void ResetToExpectedPlatformLanguage()
    {
        SetExpectedPlatformLanguage_Internal(GetPlatformRecommendedLanguage());
    }

    private void ApplyCorrectLanguageAtStartup()
    {
        var platformLanguage = GetPlatformRecommendedLanguage();
        if (platformLanguage != CurrentLanguage)
        {
            CurrentLanguage = platformLanguage;
        }
    }

    private void SetExpectedPlatformLanguage_Internal(Preferences.LanguagePreferences.Language language)
    {
        if (_preferences == null)
        {
            return;
        }

        _preferences.Language.SelectedLanguage = Preferences.LanguagePreferences.Language.NotSet;
        _preferences.Language.SelectedAudioLanguage = Preferences.LanguagePreferences.AudioLanguage.NotSet;
        // This is read after both selections are cleared, so it holds NotSet. The comparison below
        // therefore sees English as a change whether the saved language was English or French, and
        // the event is raised.
        var currentLanguage = CurrentLanguage;
        ApplyCorrectLanguageAtStartup();
        // Audio is re-derived from the new text language, so after a reset it is English.
        SetAudioLanguageFromLanguage(CurrentLanguage);
        if (CurrentLanguage != currentLanguage)
        {
            OnCurrentLanguageChanged?.Invoke();
        }
    }
    
    private void SetCurrentLanguage_Internal(Preferences.LanguagePreferences.Language language)
    {
        if (_preferences == null)
        {
            return;
        }

        CurrentLanguage = language;
        // Marks the language as chosen through a code, set only after the assignment above has
        // run.
        _preferences.Language.customLanguageSet = true;
    }
    
    private void SetCurrentAudioLanguage_Internal(Preferences.LanguagePreferences.AudioLanguage audioLanguage)
    {
        if (_preferences == null)
        {
            return;
        }

        _preferences.Language.SelectedAudioLanguage = audioLanguage;
        // The flag comes from the text language, not the audio argument, so Russian audio with
        // English text leaves it false.
        ActiveAudioSettings.IsB3Language = CurrentLanguage == Preferences.LanguagePreferences.Language.Russian;
    }

    public static void SetCurrentLanguageLowLevel(Preferences.LanguagePreferences.Language language)
    {
    }

    public static Preferences.LanguagePreferences.Language GetPlatformRecommendedLanguage()
    {
        return Preferences.LanguagePreferences.Language.English;
    }

    /// <summary>
    /// Nine exact codes are recognised; on failure the out value is English and the false result
    /// tells the caller to ignore it.
    /// </summary>
    private static bool LanguageCodeToPrefLangauge(string languageCode, out Preferences.LanguagePreferences.Language language)
    {
        switch (languageCode)
        {
            case "en-UK":
            {
                language = Preferences.LanguagePreferences.Language.English;
                return true;
            }
            case "fr-FR":
            {
                language = Preferences.LanguagePreferences.Language.French;
                return true;
            }
            case "it-IT":
            {
                language = Preferences.LanguagePreferences.Language.Italian;
                return true;
            }
            case "de-DE":
            {
                language = Preferences.LanguagePreferences.Language.German;
                return true;
            }
            case "es-ES":
            {
                language = Preferences.LanguagePreferences.Language.Spanish;
                return true;
            }
            case "ru-RU":
            {
                language = Preferences.LanguagePreferences.Language.Russian;
                return true;
            }
            case "ja-JP":
            {
                language = Preferences.LanguagePreferences.Language.Japanese;
                return true;
            }
            case "zh-CN":
            {
                language = Preferences.LanguagePreferences.Language.SimplifiedChinese;
                return true;
            }
            case "ko-KR":
            {
                language = Preferences.LanguagePreferences.Language.Korean;
                return true;
            }
        }

        language = Preferences.LanguagePreferences.Language.English;
        return false;
    }
    
    /// <summary>
    /// Seven Unity system languages map to codes, and any other falls back to "en-UK", so this
    /// table never yields "zh-CN" or "ko-KR".
    /// </summary>
    private static string SystemLanguageToLanguageString(SystemLanguage systemLanguage)
    {
        switch (systemLanguage)
        {
            case SystemLanguage.English:
            {
                return "en-UK";
            }
            case SystemLanguage.French:
            {
                return "fr-FR";
            }
            case SystemLanguage.Italian:
            {
                return "it-IT";
            }
            case SystemLanguage.German:
            {
                return "de-DE";
            }
            case SystemLanguage.Spanish:
            {
                return "es-ES";
            }
            case SystemLanguage.Russian:
            {
                return "ru-RU";
            }
            case SystemLanguage.Japanese:
            {
                return "ja-JP";
            }
        }

        return "en-UK";
    }
}
