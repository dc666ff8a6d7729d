/*
 * Wraps the mod.io integration with flags for enabled, initialised and browser open. It opens the
 * browser UI with a callback that receives a UserPortal, closes it, and shows
 * controller-disconnect messages.
 */
using System;
using ModIO;
using UnityEngine;

namespace JALTETOR
{
    public interface IModIO
    {
        bool isEnabled { get; }

        bool isInitialised { get; }

        bool isBrowserOpen { get; }

        void OpenBrowserUI(Action<UserPortal> onClosed, bool? unloadOnClosedOpt = null,
            UserPortal lastUserPortal = UserPortal.None);

        void CloseBrowserUI();

        void OnControllerDisconnect(string titleText, string infoText, string buttonText);
    }
}
