namespace JALTETOR
{
    /// <summary>
    /// Kinds shared by the game's instances: what a staff member covers for.
    /// </summary>
    public static class BaseInstance
    {
        public enum COVERING_GROUP
        {
            ACTIVITY
        }
    }
}
