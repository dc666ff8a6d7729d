namespace BELLENO.Core.Localisation
{
    /// <summary>
    /// The languages audio is recorded in. Keep in the order of AudioManager.AudioLanguageInternal:
    /// the two are converted by casting.
    /// </summary>
    public enum AudioLanguage
    {
        English,
        German,
        Mandarin
    }
}
