using BELLENO.Core;
using BELLENO.Core.UI;

namespace JALTETOR;

public partial class OverlayMenu
{
    /// <summary>
    /// The root of the menu navigation: whether it holds focus, and the menu focused under it.
    /// </summary>
    private static class Graph
    {
        public static readonly NavigationRoot Root = new NavigationRoot();
    }

    private class NavigationRoot
    {
        public bool Focused;
        public object Focus;
    }

    /// <summary>
    /// Student movement events carry nothing the list needs: each one rebuilds it.
    /// </summary>
    private void RefreshData(IGameEvent e)
    {
        RefreshData();
    }

    private void Focus(OverlayListItem item)
    {
        if (item != null)
            UINavigationManager.SetFocus(item.NavigationFocus);
    }

    private void OnEnter(HubMenuUI.ESubMenu subMenu)
    {
        UIManager.SelectSubMenu(subMenu, null);
    }
}
