namespace JALTETOR
{
    /// <summary>
    /// Listens for mod changes while enabled.
    /// </summary>
    public class ModListener : BELLENO.Core.IGameSystem
    {
        public bool enabled = true;

        public void Destroy() => enabled = false;
    }
}
