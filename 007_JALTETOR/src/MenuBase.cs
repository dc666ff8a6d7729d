using System;
using System.Runtime.InteropServices;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Base of the game's full-screen and HUD menus: opens and closes itself, shows or hides its
    /// object, and takes part in the HUD's close requests.
    /// </summary>
    public class MenuBase : MonoBehaviour, IHUDElement
    {
        public enum EHUDInputAction
        {
            BACK,
        }

        public bool IsOpen { get; protected set; }

        /// <summary>
        /// The game's menu manager, which holds the shared menu buttons and the initial focus.
        /// </summary>
        protected MenuManager GameMenus => MenuManager.Instance;

        public virtual bool ShouldCloseOtherMenus => true;

        public virtual bool ShouldFocusOnOpen => true;

        public virtual bool AllowCameraControlsOnFocus => false;

        public virtual bool ShouldCloseOnCloseInput => true;

        protected virtual bool CloseOnBackPressed => true;

        public Action OnElementClose { get; set; }

        /// <summary>
        /// A blocking menu gets the close key before the hub handles it.
        /// </summary>
        public virtual bool BlocksMenus => false;

        /// <summary>
        /// Parameters the menu was opened with; null when it was opened without any.
        /// </summary>
        public object MenuParams { get; set; }

        /// <summary>
        /// The handle that loaded this menu; null for a menu that was not loaded through one.
        /// </summary>
        public JALTETOR.UI.AsyncMenuHandle Owner { get; set; }

        /// <summary>
        /// Raised when the menu is shown or hidden (visibilityChanged, interactableChanged) and when
        /// its focus changes (null when it loses it).
        /// </summary>
        public event Action<bool> visibilityChanged;

        public event Action<bool> interactableChanged;

        public event Action<UINavigationFocus> focusChanged;

        public virtual bool AllowClosing()
        {
            return CloseOnBackPressed;
        }

        /// <summary>
        /// Closes the menu unless it is shut already or refuses requests from the requester; true
        /// when it closed.
        /// </summary>
        public virtual bool TryToClose([Optional] IHUDElement requestFrom, bool immediately)
        {
            if (!IsOpen || IgnoreCloseRequestFrom(requestFrom))
            {
                return false;
            }
            if (immediately)
            {
                CloseMenuImmediately();
            }
            else
            {
                CloseMenu(requestFrom);
            }
            return true;
        }

        protected virtual void Awake()
        {
        }

        protected virtual void Update()
        {
        }

        protected virtual void OnDisable()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public virtual void OpenMenu()
        {
            IsOpen = true;
            SetVisible(true);
        }

        public virtual void CloseMenu([Optional] IHUDElement requestFrom)
        {
            IsOpen = false;
            SetVisible(false);
            OnElementClose?.Invoke();
        }

        public virtual void CloseMenuImmediately()
        {
            CloseMenu();
        }

        public virtual bool IgnoreCloseRequestFrom(IHUDElement element)
        {
            return false;
        }

        public virtual void OnHUDRequestClose([Optional] IHUDElement element)
        {
            if (IsOpen && !IgnoreCloseRequestFrom(element))
            {
                CloseMenu(element);
            }
        }

        public virtual void Destroy()
        {
            UnityEngine.Object.Destroy(gameObject);
        }

        public virtual void UpdateInput()
        {
        }

        public virtual void SetFocus(UINavigationFocus focus)
        {
            focusChanged?.Invoke(focus);
        }

        public virtual UINavigationFocus GetInitialFocus()
        {
            return null;
        }

        protected virtual void SetVisible(bool visible)
        {
            gameObject.SetActive(visible);
            visibilityChanged?.Invoke(visible);
            interactableChanged?.Invoke(visible);
        }

        protected virtual void OnExclusiveMenuOpened()
        {
        }

        protected virtual void OnExclusiveMenuClosed([Optional] IHUDElement requester)
        {
        }

        protected virtual bool AllowBackEvents()
        {
            return CloseOnBackPressed;
        }

        /// <summary>
        /// Runs the action when the hotkey of the given HUD input action is pressed this frame; the
        /// button and prompt are the ones the hotkey stands for.
        /// </summary>
        public void CheckHotkey(UIButton button, LocalisedString prompt, int inputAction, Action onPressed)
        {
            if (inputAction == (int)EHUDInputAction.BACK && Input.GetKeyDown(KeyCode.Escape))
            {
                onPressed?.Invoke();
            }
        }
    }
}
