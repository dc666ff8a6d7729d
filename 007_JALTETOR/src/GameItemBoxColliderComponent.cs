using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A box on an item's model that gives part of its bounds, and how that box counts for navigation.
    /// </summary>
    public class GameItemBoxColliderComponent : MonoBehaviour
    {
        public Bounds Bounds;

        public bool Ignore;

        public bool IgnoreSolidForNav;

        /// <summary>
        /// Puts the box back in the item's world orientation instead of its local one.
        /// </summary>
        public bool IgnoreRotation;

        public int AreaType;

        public bool AffectsNav = true;
    }
}
