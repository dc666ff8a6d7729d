using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Receives the animation events of a model; closed when its owner leaves the world.
    /// </summary>
    public class ItemAnimationEvents : MonoBehaviour
    {
        /// <summary>
        /// Stops receiving the model's animation events.
        /// </summary>
        public virtual void Close()
        {
            enabled = false;
        }
    }
}
