namespace JALTETOR {
public partial class RemixMenu
{
    /// <summary>
    /// Set while a popup covers the cursor, so hovering does not move the focus under it.
    /// </summary>
    private bool _popupObscuringCursorState;

    /// <summary>
    /// Moves the focus to the element under the virtual cursor, once it has moved.
    /// </summary>
    private void ProcessHoverFocus()
    {
        if (this.GameMenus.VirtualCursorHasMoved && this.GameMenus.VirtualCursorFocus != null)
            this.NavigateFocus(this.GameMenus.VirtualCursorFocus);
    }
}
}
