namespace JALTETOR
{
    /// <summary>
    /// Input that a menu takes: the menu reads a press through here before acting on it.
    /// </summary>
    public static class GameplayBlocker
    {
        /// <summary> Passes the read on; true when the input fired. </summary>
        public static bool PopulateRewiredInput(bool input, bool block = false) => input;
    }
}
