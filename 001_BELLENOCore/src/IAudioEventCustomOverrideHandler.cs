using BELLENO.Core.Audio;

namespace BELLENO.Core
{
    /// <summary>
    /// Replaces audio events by others of the handler's choosing.
    /// </summary>
    public interface IAudioEventCustomOverrideHandler
    {
        bool HasCustomOverrideForAudioEvent(AudioEvent audioEvent);

        AudioEvent GetCustomOverrideForAudioEvent(AudioEvent audioEvent);
    }
}
