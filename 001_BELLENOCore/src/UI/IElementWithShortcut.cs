namespace BELLENO.Core.UI
{
    /// <summary>
    /// A UI element opened or acted on by a shortcut key.
    /// </summary>
    public interface IElementWithShortcut
    {
        void ShortcutPressed();
    }
}
