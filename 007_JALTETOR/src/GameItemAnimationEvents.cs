using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Receives the animation events of a game item's model.
    /// </summary>
    public class GameItemAnimationEvents : ItemAnimationEvents
    {
        /// <summary> Whether the item's particles are playing. </summary>
        public bool RunningParticles;
    }
}
