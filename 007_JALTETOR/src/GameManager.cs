namespace JALTETOR
{
    /// <summary>
    /// The running game as the widgets reach it: its session, its loaded data and its HUD.
    /// </summary>
    public class GameManager : UnityEngine.MonoBehaviour
    {
        /// <summary> The running game manager, for the callers that reach it as an instance. </summary>
        public static GameManager Instance { get; set; }

        private readonly StudentData _studentData = new StudentData();

        /// <summary>
        /// The player's records of the students' campus life.
        /// </summary>
        public StudentData GetStudentData() => _studentData;

        /// <summary> Whether the camera is kept inside the level's border. </summary>
        public static bool UseCameraBorder { get; set; }

        public BELLENO.Core.GameEvents GameEvents { get; set; }

        public GameFeatureSettings FeatureSettings { get; set; }

        /// <summary> Whether the level editor checks that every part of the level can be reached. </summary>
        public bool PerformLevelReachabilityChecks { get; set; }

        public LevelEditorManager LevelEditor => LevelEditorManager.Get();

        /// <summary> The systems of the active world. </summary>
        public BELLENO.Core.GameSystems CombinedGameSystems => BELLENO.Core.World.Active?.GameSystems;

        /// <summary> Shuts the running game mode down. </summary>
        public void ExitGameMode() => BELLENO.Core.App.Instance?.GameMode?.Shutdown();

        private EGameStateFlags _stateFlags;

        public void AddFlagEnabled(EGameStateFlags flag) => _stateFlags |= flag;

        public void RemoveFlagEnabled(EGameStateFlags flag) => _stateFlags &= ~flag;

        public static GameSession Session { get; set; }

        /// <summary> The loaded main scene and its world grid. </summary>
        public static MainScene _MainScene { get; set; }

        public static CoreContext Core { get; } = new CoreContext();

        public static HudContext Hud { get; } = new HudContext();

        public class CoreContext
        {
            public GameData GameData => GameData.Instance;
        }

        public class HudContext
        {
            public MessageScreen MessageScreen { get; } = new MessageScreen();
        }
    }
}
