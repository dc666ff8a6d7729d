namespace JALTETOR
{
    /// <summary> The running game's handler: reaches the managers the visuals consult. </summary>
    public class GameHandler
    {
        public static GameHandler Instance { get; set; }

        public ConstructionManager ConstructionManager { get; set; } = new ConstructionManager();
    }
}
