using UnityEngine.SceneManagement;

namespace JALTETOR
{
    /// <summary>
    /// The game's shared data, reached through Get.
    /// </summary>
    public class DataObject
    {
        public static DataObject Get { get; } = new DataObject();

        public GameStateData GameState { get; } = new GameStateData();

        public ItemsData ItemsData { get; } = new ItemsData();

        /// <summary>
        /// Where the game is: the scene loaded and whether the menus are up.
        /// </summary>
        public class GameStateData
        {
            public UnityEngine.SceneManagement.Scene CurrentScene => SceneManager.GetActiveScene();

            public bool IsInMainMenu => Game.IsMainMenu;
        }
    }
}
