using System;

namespace BELLENO.Core.Localisation
{
    /// <summary>
    /// Tells the audio when the audio language changes, so clips of the old language are dropped.
    /// </summary>
    public static class AudioLocalisationController
    {
        public static event Action OnAudioLanguageChanged;
    }
}
