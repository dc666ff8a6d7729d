using BELLENO.Core.UI;

namespace JALTETOR
{
    /// <summary>
    /// The menus' shared input state: the device the player is using and whether the UI is being
    /// navigated.
    /// </summary>
    public class MenuController
    {
        public static MenuController Instance { get; } = new MenuController();

        /// <summary>
        /// One of InputDeviceKeyboardMouse, InputDeviceGamepad or InputDeviceMobile.
        /// </summary>
        public object CurrentInputDevice { get; set; } = new InputDeviceKeyboardMouse();

        public NavigationState NavigationState { get; set; }

        public UINavigationFocus CurrentMenuElement => UINavigationManager.Instance != null ? UINavigationManager.Instance.UiFocusSet.CurrentFocus : null;

        /// <summary>
        /// The focus that owns the element's context; menus have no nested contexts, so it is
        /// the element itself.
        /// </summary>
        public UINavigationFocus GetHighestContextFocus(UINavigationFocus element)
        {
            return element;
        }
    }
}
