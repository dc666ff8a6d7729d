/*
 * Declares a debug-link method that takes a window and optional prefix and suffix strings.
 */
using UnityEngine;

namespace BELLENO.Core.Utils
{
    public partial interface IDisplayDebugInfo
    {
        void DisplayDebugLink(DebugWindowManager.DebugWindow window, string prefix="", string suffix="");
    }
}
