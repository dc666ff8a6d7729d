using BELLENO.Core.UI;

namespace JALTETOR
{
    /// <summary>
    /// The focus the menus' navigation is on now.
    /// </summary>
    public class UINavigationFocusSet
    {
        public UINavigationFocus CurrentFocus { get; set; }

        /// <summary>
        /// The object of the current focus, or null.
        /// </summary>
        public UnityEngine.GameObject GetCurrentFocus()
        {
            return CurrentFocus != null ? CurrentFocus.gameObject : null;
        }

        /// <summary>
        /// True when the current focus is inside the menu that holds the given element (its parent).
        /// </summary>
        public bool StartsInMenu(UnityEngine.GameObject element)
        {
            if (CurrentFocus == null || element == null)
                return false;
            UnityEngine.Transform menu = element.transform.parent != null ? element.transform.parent : element.transform;
            return CurrentFocus.IsChildOf(menu);
        }
    }
}
