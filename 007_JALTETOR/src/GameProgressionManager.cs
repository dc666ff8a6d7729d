using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Tracks the game's progression content: the entity held and how far the hold has got.
    /// </summary>
    public class GameProgressionManager
    {
        public static GameProgressionManager Instance { get; } = new GameProgressionManager();

        public ManagedEntity HeldEntity { get; private set; }
        public float HoldProgress { get; private set; }

        public void OnHoldEntityContent(ManagedEntity entity, float progress)
        {
            HeldEntity = entity;
            HoldProgress = progress;
        }
    }
}
