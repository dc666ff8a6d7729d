using System;
using UnityEngine;

namespace BELLENO.Core.Audio
{
    /// <summary>
    /// Settings of the audio listener: the transform the listener and the emitters start under.
    /// </summary>
    [Serializable]
    public class AudioListenerManagerConfig
    {
        public Transform InitialSize;
    }
}
