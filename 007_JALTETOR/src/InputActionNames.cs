namespace JALTETOR
{
    /// <summary>
    /// The names of the input manager's buttons that the menus read.
    /// </summary>
    public static class InputActionNames
    {
        public const string Cancel = "Cancel";
    }
}
