using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Starts and stops the particle effects of a game item.
    /// </summary>
    public class ParticleEffectControlComponent : MonoBehaviour
    {
    }
}
