/*
 * Hands out and releases replacement materials, reports whether the mask is alive and enabled, and
 * updates transform children.
 */
using UnityEngine;

namespace BELLENO.Core.UI.SoftMasking
{
    public interface ISoftMask
    {
        bool IsAlive { get; }
        bool IsMaskingEnabled { get; }
        Material GetReplacement(Material original);
        void ReleaseReplacement(Material replacement);
        void UpdateTransformChildren(Transform transform);
    }
}
