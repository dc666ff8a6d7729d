namespace JALTETOR
{
    /// <summary>
    /// The localisation keys of the app's own messages.
    /// </summary>
    public static class LocalisedStrings
    {
        public static string s_networkConnectingMessage = "NETWORK_CONNECTING_MESSAGE";
        public static string s_networkOfflineErrorMessage = "NETWORK_OFFLINE_ERROR_MESSAGE";
        public static string s_saveBeforeExitPromptMessage = "SAVE_BEFORE_EXIT_PROMPT_MESSAGE";
    }
}
