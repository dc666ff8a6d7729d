using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;

namespace JALTETOR;

public partial class StaffJobAssignmentUI
{
    /// <summary>
    /// The menu's own navigation: the element within it that last took the focus.
    /// </summary>
    private readonly LocalNavigation _menuLocalNav = new LocalNavigation();

    private class LocalNavigation
    {
        public object FocusedElement { get; private set; }

        /// <summary> Moves the focus to the row's navigation target. </summary>
        public void Focus(ScrollViewItem item)
        {
            FocusedElement = item;
            if (item != null && item.NavigationFocus != null)
            {
                item.NavigationFocus.SetFocus();
            }
        }
    }

    /// <summary>
    /// A change of game mode changes what the prompts can offer, so they are refreshed.
    /// </summary>
    private void OnGameStateChanged(EGameMode mode)
    {
        UpdateInput();
    }
}
