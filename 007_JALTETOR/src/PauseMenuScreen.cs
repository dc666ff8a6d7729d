namespace JALTETOR
{
    /// <summary>
    /// The pause menu: opening it pauses the game, unpausing closes it.
    /// </summary>
    public static class PauseMenuScreen
    {
        public static void Open()
        {
            UIStatusData.GamePause.isActive = true;
        }

        public static void Unpause()
        {
            UIStatusData.GamePause.isActive = false;
        }
    }
}
