namespace JALTETOR
{
    /// <summary>
    /// What the player's account has unlocked across all saves.
    /// </summary>
    public static class AccountUnlocks
    {
        public enum UnlockType
        {
            MoreThan3Sandboxes,
            MoreThan6Sandboxes
        }
    }
}
