namespace BELLENO.Core
{
    /// <summary>
    /// Maps an audio event name to a custom override string for it.
    /// </summary>
    public interface IAudioEventCustomOverrideHandler
    {
        string GetCustomOverrideForAudioEvent(string eventName);
    }
}
