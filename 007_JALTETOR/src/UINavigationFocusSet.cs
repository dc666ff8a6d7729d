using BELLENO.Core.UI;

namespace JALTETOR
{
    /// <summary>
    /// The focus the menus' navigation is on now.
    /// </summary>
    public class UINavigationFocusSet
    {
        public UINavigationFocus CurrentFocus { get; set; }
    }
}
