namespace JALTETOR
{
    /// <summary>
    /// The on-screen guide to the gamepad's buttons, redrawn when the menus change.
    /// </summary>
    public class GamepadGuideManager
    {
        public static GamepadGuideManager Instance { get; } = new GamepadGuideManager();

        /// <summary>
        /// Counts the redraws asked for since start.
        /// </summary>
        public int UpdateCount { get; private set; }

        public void UpdateGamepadGuide()
        {
            UpdateCount++;
        }
    }
}
