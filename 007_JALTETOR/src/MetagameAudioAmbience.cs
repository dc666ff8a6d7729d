using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Ambient audio of the metagame map.
    /// </summary>
    public class MetagameAudioAmbience : MonoBehaviour
    {
    }
}
