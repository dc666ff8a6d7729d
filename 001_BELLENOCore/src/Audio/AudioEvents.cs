using System.Collections.Generic;

namespace BELLENO.Core.Audio
{
    /// <summary>
    /// The audio events the running game refers to; the clip cache keeps their clips loaded.
    /// </summary>
    public static class AudioEvents
    {
        public static readonly HashSet<AudioEvent> References = new HashSet<AudioEvent>();
    }
}
