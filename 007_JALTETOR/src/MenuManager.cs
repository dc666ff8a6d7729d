using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The front-end menu manager; InStartMenu is set while the start menu is up.
    /// </summary>
    public class MenuManager : MonoBehaviour
    {
        /// <summary>
        /// How the initial focus shows with a gamepad and with a mouse.
        /// </summary>
        public struct FocusModes
        {
            public UINavigationFocus.Mode Gamepad;

            public UINavigationFocus.Mode Mouse;

            public FocusModes(UINavigationFocus.Mode gamepad, UINavigationFocus.Mode mouse)
            {
                Gamepad = gamepad;
                Mouse = mouse;
            }
        }

        public static MenuManager Instance { get; private set; }

        public static bool InStartMenu { get; set; }

        [SerializeField] private UIButton _backToHubButton;

        /// <summary>
        /// The button that leaves a menu for the hub.
        /// </summary>
        public UIButton BackToHubButton => _backToHubButton;

        /// <summary>
        /// The focus the open menu starts on, and how it shows.
        /// </summary>
        public UINavigationFocus InitialFocus { get; private set; }

        public FocusModes InitialFocusModes { get; private set; }

        /// <summary>
        /// How the menus show focus now.
        /// </summary>
        public UINavigationFocus.Mode UIMode { get; set; }

        /// <summary>
        /// Set once the virtual cursor has moved onto a focus; stops further focus changes until cleared.
        /// </summary>
        public bool VirtualCursorHasMoved { get; set; }

        /// <summary>
        /// The focus the virtual cursor is on.
        /// </summary>
        public UINavigationFocus VirtualCursorFocus { get; private set; }

        /// <summary>
        /// Seconds to wait before the virtual cursor may move again.
        /// </summary>
        public float VirtualCursorMoveDelay { get; private set; }

        public void SetVirtualCursorFocus(UINavigationFocus focus)
        {
            VirtualCursorFocus = focus;
            VirtualCursorHasMoved = true;
        }

        public void SetCanMoveVirtualCursor(float delay)
        {
            VirtualCursorMoveDelay = delay;
        }

        private void Awake()
        {
            Instance = this;
        }

        public void SetInitialFocus(UINavigationFocus focus, FocusModes modes)
        {
            InitialFocus = focus;
            InitialFocusModes = modes;
        }
    }
}
