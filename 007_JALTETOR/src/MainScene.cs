namespace JALTETOR
{
    /// <summary> The loaded main game scene: the world grid the campus is built on. </summary>
    public class MainScene
    {
        public WorldGridRead _sceneGrid;
    }
}
