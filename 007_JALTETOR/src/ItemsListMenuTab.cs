using System.Collections.Generic;
using BELLENO.Core.UI;

namespace JALTETOR
{
    /// <summary>
    /// A tab of the item list menus, shown when its tabs are brought up.
    /// </summary>
    public class ItemsListMenuTab : UITab
    {
        public bool Shown;
    }
}
