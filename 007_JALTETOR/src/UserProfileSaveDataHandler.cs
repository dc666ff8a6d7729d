namespace JALTETOR
{
    /// <summary> Holds the user profile data that is saved with the profile. </summary>
    public class UserProfileSaveDataHandler
    {
        public static UserProfileSaveDataHandler Instance { get; private set; }

        public UserProfileSaveDataHandler()
        {
            Instance = this;
        }

        public UserProfileData UserProfileData { get; set; } = new UserProfileData();

        public PelteNiaCountyUserProfileData PelteNiaCounty => UserProfileData?.PelteNiaCounty;
    }
}
