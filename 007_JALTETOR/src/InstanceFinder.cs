namespace JALTETOR
{
    /// <summary> The game's shared services, reached by the menus without a reference of their own. </summary>
    public static class InstanceFinder
    {
        public static ControllerDisplay ControllerDisplay { get; set; } = new ControllerDisplay();

        public static NetworkInfoProvider NetworkInfoProvider { get; set; } = new NetworkInfoProvider();

        public static GameEventSystem EventSystem { get; set; } = new GameEventSystem();

        public static InputSystemProvider InputSystem { get; set; } = new InputSystemProvider();
    }
}
