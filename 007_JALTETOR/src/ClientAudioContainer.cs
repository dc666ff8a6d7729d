using UnityEngine;

namespace JALTETOR
{
    /// <summary> The sounds the client plays for building events. </summary>
    public class ClientAudioContainer
    {
        public static ClientAudioContainer Singleton { get; set; } = new ClientAudioContainer();

        public AudioClip AreaRenovationEnteredClipPair;
    }
}
