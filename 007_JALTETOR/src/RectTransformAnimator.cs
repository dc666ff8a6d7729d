using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Animates a RectTransform.
    /// </summary>
    public class RectTransformAnimator : MonoBehaviour
    {
    }
}
