using System;
using System.Runtime.InteropServices;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A HUD element that takes controller/keyboard navigation: it keeps the focused control and
    /// reads input while it has focus.
    /// </summary>
    public class UINavigableElement : MonoBehaviour, IHUDElement
    {
        public virtual bool IsOpen => gameObject.activeInHierarchy;
        public virtual bool ShouldCloseOtherMenus => true;
        public virtual bool ShouldFocusOnOpen => true;
        public virtual bool AllowCameraControlsOnFocus => false;

        public Action OnElementClose { get; set; }

        /// <summary> The control that currently has focus in this element. </summary>
        public UINavigationFocus CurrentFocus { get; private set; }

        public virtual bool IgnoreCloseRequestFrom(IHUDElement element) => false;

        public virtual void OnHUDRequestClose([Optional] IHUDElement element)
        {
            if (element != null && IgnoreCloseRequestFrom(element))
                return;
            OnElementClose?.Invoke();
        }

        public virtual UINavigationFocus GetInitialFocus() => null;

        public virtual void SetFocus(UINavigationFocus focus)
        {
            CurrentFocus = focus;
        }

        public virtual void UpdateInput() { }

        public virtual void Destroy()
        {
            if (this != null)
                UnityEngine.Object.Destroy(gameObject);
        }
    }
}
