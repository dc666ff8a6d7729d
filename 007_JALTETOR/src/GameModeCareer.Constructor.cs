using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// The construction of the career game mode from its config (GameModeCareerConfig.Create),
    /// which GameModeCareer.cs reads as config and does not declare.
    /// </summary>
    public partial class GameModeCareer
    {
        private readonly GameModeConfig config;

        private readonly OnlinePlayerID _currentUser;

        public GameModeCareer(GameModeCareerConfig config, OnlinePlayerID currentUser)
        {
            this.config = config;
            _currentUser = currentUser;
        }
    }
}
