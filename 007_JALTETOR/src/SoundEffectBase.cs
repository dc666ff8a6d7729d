using BELLENO.Core.Audio;

namespace JALTETOR
{
    /// <summary>
    /// Plays UI and other sound effects that have no position in the world.
    /// </summary>
    public static class SoundEffectBase
    {
        public static AudioEmitter PlayNewGlobal(string audioEventName)
        {
            return AudioEmitter.PlayOneShot(audioEventName);
        }
    }
}
