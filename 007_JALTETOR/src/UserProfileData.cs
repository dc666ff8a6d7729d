namespace JALTETOR
{
    /// <summary> The per-user data kept in the user profile save, by the system that owns it. </summary>
    public class UserProfileData
    {
        public ConsumableRewardsUserProfileData ConsumableRewards = new ConsumableRewardsUserProfileData();
        public PelteNiaCountyUserProfileData PelteNiaCounty = new PelteNiaCountyUserProfileData();
    }
}
