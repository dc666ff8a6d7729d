using System;
using UnityEngine;

namespace BELLENO.Core.Audio
{
    /// <summary>
    /// Drives one AudioSource of an emitter.
    /// </summary>
    [Serializable]
    public class AudioSourceControl
    {
        public AudioSource Source;

        public bool PlayCalled { get; private set; }

        public AudioSourceControl(AudioSource source)
        {
            Source = source;
        }

        public void Play()
        {
            // Set even when Source is null, so PlayCalled records the request, not whether audio
            // actually started.
            PlayCalled = true;
            if (Source != null)
                Source.Play();
        }
    }
}
