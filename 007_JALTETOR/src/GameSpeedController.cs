namespace JALTETOR
{
    /// <summary> The speed the game clock runs at, as a multiplier of real time (1 is normal speed). </summary>
    public static class GameSpeedController
    {
        public static float GameSpeed { get; private set; } = 1f;

        public static void SetGameSpeed(float speed)
        {
            GameSpeed = speed;
        }
    }
}
