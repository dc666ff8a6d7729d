using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The legacy animation of a game item's visual; a customisation variant brings its own.
    /// </summary>
    public class ItemLegacyAnimationComponent : MonoBehaviour
    {
        public void ApplyNewCustomisationVariant(ItemLegacyAnimationComponent variantAnimation)
        {
        }

        /// <summary>
        /// Sets the animation's transform history; false when there is none to set.
        /// </summary>
        public bool TrySetTransformHistory()
        {
            return false;
        }
    }
}
