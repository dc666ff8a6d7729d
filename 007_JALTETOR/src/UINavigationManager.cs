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

        public static void SetFocus(UINavigationFocus focus)
        {
            if (Instance != null)
                Instance.UiFocusSet.CurrentFocus = focus;
        }
    }
}
