namespace JALTETOR
{
    /// <summary>
    /// Names of the menu input actions (ApplicationManager.Input).
    /// </summary>
    public static class InputDefines
    {
        public enum Action
        {
            Move,
            Select,
            Cancel
        }
    }
}
