using UnityEngine;

namespace BELLENO.Core
{
    /// <summary>
    /// Values shared across the core: the colours the fade components draw their gizmos in.
    /// </summary>
    public static class Constants
    {
        public static readonly Color LERP_RED = new Color(1.0f, 0.0f, 0.0f, 1.0f);
        public static readonly Color LERP_GREEN = new Color(0.0f, 1.0f, 0.0f, 1.0f);
        public static readonly Color LERP_SKY = new Color(0.53f, 0.81f, 0.92f, 1.0f);
        public static readonly Color LERP_LIGHT_RED = new Color(1.0f, 0.5f, 0.5f, 1.0f);
        public static readonly Color LERP_LIGHT_GREEN = new Color(0.5f, 1.0f, 0.5f, 1.0f);
    }
}
