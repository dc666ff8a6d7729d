using BELLENO.Core.UI;

namespace JALTETOR
{
    /// <summary>
    /// Keeps the menus' navigation focus, the focus used when no menu holds it, and the virtual cursor.
    /// </summary>
    public class UINavigationManager : SingletonMonoBehaviour<UINavigationManager>
    {
        public UINavigationFocusSet UiFocusSet { get; } = new UINavigationFocusSet();

        public UINavigationFocus BackgroundNavigationFocus { get; set; }

        public VirtualCursor VirtualCursor => JALTETOR.VirtualCursor.Instance;

        /// <summary>
        /// The navigation buttons as the menus read them.
        /// </summary>
        public NavigationInput InputDevice { get; } = new NavigationInput();

        public class NavigationInput
        {
            public NavigationButton Accept { get; } = new NavigationButton();

            public NavigationButton AlternateSecondary { get; } = new NavigationButton();
        }

        public class NavigationButton
        {
            /// <summary>
            /// The frames in a row the button has been down; nothing binds it to a device.
            /// </summary>
            public int FramesDown { get; set; }

            public bool Pressed(int frames = 1) => FramesDown >= frames;
        }

        public static void SetFocus(UINavigationFocus focus)
        {
            if (Instance != null)
                Instance.UiFocusSet.CurrentFocus = focus;
        }
    }
}
