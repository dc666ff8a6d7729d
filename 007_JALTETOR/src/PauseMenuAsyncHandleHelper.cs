/*
 * Bridges an async menu handle to the pause menu. The IAsyncMenuHandleHelper hooks are empty, and
 * two private methods re-raise SubmenuOpen and SubmenuClosed to whoever subscribed.
 */
using JALTETOR.UI;
using BELLENO.Core.UI;
using BELLENO.Core.Utils;

namespace JALTETOR {
    public class PauseMenuAsyncHandleHelper : MustCallDestroy, IAsyncMenuHandleHelper {
        public event System.Action SubmenuOpen;
        public event System.Action SubmenuClosed;
        public void Setup(AsyncMenuHandle handle) { }
        public void OnLoad(MenuBase menu) { }
        public void OnUnload(MenuBase menu) { }

        void SubmenuOpen_Internal() {
            SubmenuOpen?.Invoke();
        }

        void SubmenuClose_Internal() {
            SubmenuClosed?.Invoke();
        }
    }
}
