/*
 * Static helpers for menu references and the UIMenu enum. As written, both ContainsMenuBase
 * overloads return false, GetMenuType returns null, and GetMenuEnum returns default(UIMenu).
 */
using System;
using System.Collections.Generic;

namespace JALTETOR.UI;

public static class UIMenuUtils
{
    public static bool ContainsMenuBase(ExclusiveMenuRef[] refs, MenuBase menuBase)
    {
        return default(bool);
    }

    public static bool ContainsMenuBase(List<ExclusiveMenuRef> refs, MenuBase menuBase)
    {
        return default(bool);
    }

    public static Type GetMenuType(UIMenu menuEnum)
    {
        return null;
    }

    public static UIMenu GetMenuEnum(MenuBase menu)
    {
        return default(UIMenu);
    }
}
