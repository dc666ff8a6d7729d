/*
 * While enabled, registers two debug-input watchers: one shows or hides a GameObject named
 * PauseMenuButton, the other opens the hub's pause page. OnDisable removes them, and both steps
 * are skipped when no DebugInputPerformer instance exists.
 */
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR {
    public class PauseMenuButton : MonoBehaviour {
        [SerializeField] UIButton _button;

        void OnEnable() {
            if (DebugInputPerformer.Instance != null) {
                DebugInputPerformer.Instance.AddWatcher(DebugInput.ShowPauseMenuButton, OnShowPauseMenuButton);
                DebugInputPerformer.Instance.AddWatcher(DebugInput.ShowPauseMenu, ShowPauseMenu);
            }
        }

        void OnDisable() {
            if (DebugInputPerformer.Instance != null) {
                DebugInputPerformer.Instance.RemoveWatcher(DebugInput.ShowPauseMenuButton, OnShowPauseMenuButton);
                DebugInputPerformer.Instance.RemoveWatcher(DebugInput.ShowPauseMenu, ShowPauseMenu);
            }
        }

        static void OnShowPauseMenuButton() {
            // GameObject.Find searches by name among active objects only; when nothing matches,
            // the action does nothing.
            GameObject button = GameObject.Find("PauseMenuButton");

            if (button != null) {
                button.SetActive(!button.activeSelf);
            }
        }

        static void ShowPauseMenu() {
            HubMenuManager.UIManager.SetActivePage(HubMenuManager.HubMenuPage.PAUSE);
        }
    }
}
