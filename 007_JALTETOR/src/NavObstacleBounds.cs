using UnityEngine;
using BELLENO.Core.Navigation;

namespace JALTETOR
{
    /// <summary>
    /// Obstacle bounds in item space together with their navigation bounds.
    /// </summary>
    public struct NavObstacleBounds
    {
        public GameItemBounds.ItemBounds ItemBounds; // stored by reference in this one
        public NavBounds NavBounds;
    }
}
