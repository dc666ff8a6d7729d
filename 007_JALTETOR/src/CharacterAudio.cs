using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The audio component that non-proxy characters carry on their scene object.
    /// </summary>
    public class CharacterAudio : MonoBehaviour
    {
    }
}
