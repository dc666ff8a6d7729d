namespace JALTETOR
{
    /// <summary>
    /// The user settings as last loaded with the profile.
    /// </summary>
    public static class UserSettingsStateData
    {
        public static UserProfile LoadedProfile { get; private set; }

        public static void ProfileLoadFinished(UserProfile userProfile)
        {
            LoadedProfile = userProfile;
        }
    }
}
