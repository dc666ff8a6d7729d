namespace JALTETOR
{
    /// <summary>
    /// The platform's own on-screen keyboard. The standalone build has none, so Show leaves the text
    /// as it was and reports that nothing was entered.
    /// </summary>
    public static class SystemKeyboard
    {
        public static bool Show(string text, out string result)
        {
            result = text;
            return false;
        }
    }
}
