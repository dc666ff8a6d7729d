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
    }
}
