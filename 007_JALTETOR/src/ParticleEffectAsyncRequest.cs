using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A particle effect that is loaded asynchronously and then handled.
    /// </summary>
    public abstract class ParticleEffectAsyncRequest
    {
        protected abstract float HandleEffect(GameObject effect);
    }
}
