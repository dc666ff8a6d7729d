namespace JALTETOR
{
    /// <summary>
    /// Keyboard layouts the controls preferences tell apart when showing key bindings.
    /// </summary>
    public static class KeyboardLayout
    {
        public enum LayoutFamily
        {
            Qwerty,
            Azerty,
            Qwertz
        }
    }
}
