using System;

namespace BELLENO.Core.Localisation
{
    /// <summary>
    /// Tells the audio when the audio language changes, so clips of the old language are dropped.
    /// </summary>
    public static class AudioLocalisationController
    {
        public static event Action OnAudioLanguageChanged;

        /// <summary>
        /// Sets the language the audio plays in and, when it changes, tells the listeners.
        /// </summary>
        public static void SetAudioLanguage(BELLENO.Core.Audio.AudioManager.AudioLanguageInternal language)
        {
            if (BELLENO.Core.Audio.AudioManager.CurrentAudioLanguage == language)
                return;
            BELLENO.Core.Audio.AudioManager.CurrentAudioLanguage = language;
            OnAudioLanguageChanged?.Invoke();
        }
    }
}
