/*
 * Implemented by visuals that expose a GameObject and take a near-fade alpha.
 */
using UnityEngine;

namespace BELLENO.Core.Rendering
{
    public interface IFadeNearVisual
    {
        GameObject gameObject { get; }

        void SetFadeNearAlpha(float alpha);
    }
}
