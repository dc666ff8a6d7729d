/*
 * A game event that carries a single MenuBase reference for the menu being closed.
 */
using JALTETOR.UI;
using BELLENO.Core;

namespace JALTETOR.UIEvents;

public class CloseMenu : IGameEvent
{
    public MenuBase Menu;
}
