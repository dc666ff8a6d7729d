/*
 * A game event that carries the menu whose close button was pressed, along with the UIMenu it came
 * from.
 */
using JALTETOR.UI;
using BELLENO.Core;

namespace JALTETOR.UIEvents;

public class CloseMenuButtonPressed : IGameEvent
{
    public MenuBase Menu;

    public UIMenu OriginMenu;
}
