namespace JALTETOR
{
    /// <summary>
    /// The one online-services manager of the app and the app it serves.
    /// </summary>
    public partial class GalmeVoManager
    {
        private static GalmeVoManager _instance;

        public static GalmeVoManager Instance => _instance ??= new GalmeVoManager();

        public GameApp Parent => GameApp.Instance;

        public bool enabled = true;

        public bool InternalTesterMode { get; set; }
    }
}
