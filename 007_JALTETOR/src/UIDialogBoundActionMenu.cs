namespace JALTETOR
{
    /// <summary>
    /// A dialog whose buttons run bound actions.
    /// </summary>
    public class UIDialogBoundActionMenu
    {
        /// <summary>
        /// The action of the button with the given index; true closes the dialog.
        /// </summary>
        public delegate bool ButtonAction(int buttonIndex);
    }
}
