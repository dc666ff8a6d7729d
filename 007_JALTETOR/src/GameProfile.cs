namespace JALTETOR
{
    /// <summary>
    /// The player's profile: whether the game is in its tutorial, what it has unlocked, and
    /// whether the usage statistics pop-up is to be shown.
    /// </summary>
    public class GameProfile
    {
        private static GameProfile _instance;

        public static GameProfile Instance => _instance ??= new GameProfile();

        public bool request_userTrackedPopup;

        public bool IsTutorial;

        public bool unlocked_studyGroups;

        /// <summary>
        /// The campus level the unlocks were last applied for.
        /// </summary>
        public int CampusLevel;

        public int UnlockedCampusLevel { get; private set; }

        public void UnlockFromCampusLevel()
        {
            UnlockedCampusLevel = CampusLevel;
        }
    }
}
