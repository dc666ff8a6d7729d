namespace JALTETOR
{
    /// <summary>
    /// The players of the session; knows when a shared-session level load has begun.
    /// </summary>
    public class PlayerSystem : BELLENO.Core.IGameSystem
    {
        public bool MultiplayerLevelLoading { get; private set; }

        public void OnMultiplayerLevelLoadBegin() => MultiplayerLevelLoading = true;

        public void Destroy() => MultiplayerLevelLoading = false;
    }
}
