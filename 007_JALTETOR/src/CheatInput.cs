namespace JALTETOR
{
    /// <summary>
    /// Debug cheat input; EndCheating leaves cheat mode.
    /// </summary>
    public class CheatInput : BELLENO.Core.IGameSystem
    {
        public bool IsCheating { get; set; }

        public void EndCheating() => IsCheating = false;

        public void Destroy() => IsCheating = false;
    }
}
