/*
 * Declares opening and closing a menu, its closed and closing state, and an OnClosed event
 * carrying an IHUDElement.
 */
using System;
using UnityEngine;

namespace JALTETOR
{
    public interface IMenu
    {
        bool IsClosed { get; }

        bool IsClosing { get; }

        event Action<IHUDElement> OnClosed;

        void OpenMenu();

        void CloseMenu(IHUDElement requestFrom);
    }
}
