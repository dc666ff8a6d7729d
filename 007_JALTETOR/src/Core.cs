using BELLENO.Core.UI;

namespace JALTETOR
{
    /// <summary>
    /// The game's shared services as the inspector reaches them: the focused UI control and the input settings.
    /// </summary>
    public static class Core
    {
        /// <summary> The UI focus the menus' navigation is on now. </summary>
        public static class Input
        {
            public static UINavigationFocus CurrentFocus =>
                UINavigationManager.Instance != null ? UINavigationManager.Instance.UiFocusSet.CurrentFocus : null;

            /// <summary> Drops the current focus. </summary>
            public static void Clear() => UINavigationManager.SetFocus(null);
        }

        public static class GameSettings
        {
            public static class Input
            {
                /// <summary> Multiplies the mouse wheel's value when a menu scrolls. </summary>
                public static float ScrollSpeed = 1f;
            }
        }
    }
}
