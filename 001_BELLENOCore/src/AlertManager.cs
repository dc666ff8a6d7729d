namespace BELLENO
{
    /// <summary>
    /// The alerts shown to the player: an alert is a menu that blocks the rest of the UI while open.
    /// </summary>
    public class AlertManager
    {
        public static AlertManager Instance { get; } = new AlertManager();

        public bool AnyAlertOpen() => JALTETOR.UIManager.Instance.AnyBlockingMenusOpen();
    }
}
