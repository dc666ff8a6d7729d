namespace JALTETOR
{
    /// <summary>
    /// Keeps the mods that a moddable game mode loads.
    /// </summary>
    public class ModsManager
    {
    }
}
