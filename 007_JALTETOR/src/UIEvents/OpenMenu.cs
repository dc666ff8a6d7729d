/*
 * A game event that carries a single MenuBase reference, the counterpart of CloseMenu.
 */
using JALTETOR.UI;
using BELLENO.Core;

namespace JALTETOR.UIEvents;

public class OpenMenu : IGameEvent
{
    public MenuBase Menu;
}
