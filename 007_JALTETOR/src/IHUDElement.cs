namespace JALTETOR
{
    using System;
    using System.Runtime.InteropServices;
    using UnityEngine;

    /// <summary>
    /// Contract the HUD uses to open, focus and close menus and panels.
    /// </summary>
    public interface IHUDElement
    {
        bool IsOpen { get; }
        bool ShouldCloseOtherMenus { get; }
        bool ShouldFocusOnOpen { get; }
        bool AllowCameraControlsOnFocus { get; }

        /// <summary>
        /// Whether the overlay's world icons stay shown while this element has focus.
        /// </summary>
        bool DisplayInOverlay => false;

        /// <summary>
        /// Lets an element refuse close requests coming from particular other elements.
        /// </summary>
        bool IgnoreCloseRequestFrom(IHUDElement element);

        /// <summary>
        /// The requester is optional, so a close may come with no source element.
        /// </summary>
        void OnHUDRequestClose([Optional] IHUDElement element);

        void Destroy();

        /// <summary>
        /// Callback invoked when this element closes.
        /// </summary>
        Action OnElementClose { get; set; }

        GameObject gameObject { get; }

        /// <summary>
        /// The handle of the menu that owns this element, when it was loaded through one.
        /// </summary>
        JALTETOR.UI.AsyncMenuHandle Owner => null;
    }
}
