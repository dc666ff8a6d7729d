namespace JALTETOR
{
    /// <summary>
    /// The player's experience data; LoadComplete once it has been read.
    /// </summary>
    public class EXPDataSystem : BELLENO.Core.IGameSystem
    {
        public bool LoadComplete { get; set; }

        public void Destroy() => LoadComplete = false;
    }
}
