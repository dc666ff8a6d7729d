using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Sent to clients to stop the particles of the item.
    /// </summary>
    public struct SyncItemParticleState : IComponentData
    {
        public GameItemInstance UIID;
    }
}
