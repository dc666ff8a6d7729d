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

        /// <summary> The obstacle's box in world space and in the item's space. </summary>
        public Box _worldAabb;
        public Box _localAabb;

        /// <summary> Bounds of one box, the same in world and item space until moved. </summary>
        public NavObstacleBounds(Vector3 min, Vector3 max)
        {
            ItemBounds = default;
            NavBounds = default;
            _worldAabb = new Box { _min = min, _max = max };
            _localAabb = _worldAabb;
        }

        public struct Box
        {
            public Vector3 _min;
            public Vector3 _max;
        }
    }
}
