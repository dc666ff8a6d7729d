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

        /// <summary>
        /// A navigation button pressed this frame, handed to HandleNavigationPressed's callback.
        /// </summary>
        public struct NavigationInput
        {
            public GameControls.Control Current;
        }

        /// <summary>
        /// The control that backs out of a menu.
        /// </summary>
        public GameControls.Control UICancelAction => GameControls.UI.UICancel;

        public GameControls.Control UISubmitAction => GameControls.UI.UISubmit;

        /// <summary>
        /// Whether menus are open; with excludeCurrent, whether any is open besides the one opened last.
        /// </summary>
        public bool HasAnyMenusOpen(bool excludeCurrent)
        {
            int count = UIManager.Instance != null ? UIManager.Instance.OpenMenus.Count : 0;
            return count > (excludeCurrent ? 1 : 0);
        }

        /// <summary>
        /// Calls onPressed with the navigation button (submit or cancel) pressed this frame, if any;
        /// true when one was.
        /// </summary>
        public bool HandleNavigationPressed(bool enabled, GameControlsAction context, System.Action<NavigationInput> onPressed)
        {
            if (!enabled)
                return false;
            foreach (var control in new[] { UISubmitAction, UICancelAction })
            {
                if (GameControls.GetButtonDown(control, context))
                {
                    onPressed?.Invoke(new NavigationInput { Current = control });
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Closes the menu opened last.
        /// </summary>
        public void CloseCurrentMenu()
        {
            var menus = UIManager.Instance?.OpenMenus;
            if (menus != null && menus.Count > 0)
                UIManager.Instance.CloseMenu(menus[menus.Count - 1]);
        }

        public void SetInitialFocus(UINavigationFocus focus, FocusModes modes)
        {
            InitialFocus = focus;
            InitialFocusModes = modes;
        }
    }
}
