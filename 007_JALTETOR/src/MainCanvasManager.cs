namespace JALTETOR
{
    /// <summary> The main UI canvas of a level; holds the HUD. </summary>
    public class MainCanvasManager : SingletonMonoBehaviour<MainCanvasManager>
    {
        public HUDManager Hud;
    }
}
