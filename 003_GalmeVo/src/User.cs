using System;

namespace GalmeVo
{
    /// <summary>
    /// A user as the service's web API sends it with a login or a token refresh.
    /// </summary>
    [Serializable]
    public class User
    {
        public enum Role
        {
            Player,
            Dev
        }

        public string username;
        public string game_player_identifier;
        public string access_token;
        public string vault_password;
        public bool internal_tester;
        public Role role;
    }
}
