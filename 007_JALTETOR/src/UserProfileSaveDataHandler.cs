namespace JALTETOR
{
    /// <summary> Holds the user profile data that is saved with the profile. </summary>
    public class UserProfileSaveDataHandler
    {
        private static UserProfileSaveDataHandler _instance;

        /// <summary> The one handler, made when it is first asked for. </summary>
        public static UserProfileSaveDataHandler Instance => _instance ??= new UserProfileSaveDataHandler();

        public UserProfileSaveDataHandler()
        {
            _instance = this;
        }

        public UserProfileData UserProfileData { get; set; } = new UserProfileData();

        public PelteNiaCountyUserProfileData PelteNiaCounty => UserProfileData?.PelteNiaCounty;
    }
}
