using JALTETOR.Save;

namespace JALTETOR
{
    /// <summary>
    /// Sets up where the user's profile and saves are kept.
    /// </summary>
    public static class ProfileUtility
    {
        public static SaveSystem InitialiseSaveSystem()
        {
            return new SaveSystem();
        }
    }
}
