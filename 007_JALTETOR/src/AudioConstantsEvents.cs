namespace JALTETOR
{
    /// <summary>
    /// Names of the audio events the game plays.
    /// </summary>
    public static class AudioConstantsEvents
    {
        public const string GENERIC_MENU_EXIT = "GENERIC_MENU_EXIT";
        public const string GENERIC_MONEY_TAKE = "GENERIC_MONEY_TAKE";
    }
}
