using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Tag on a node's entity whose graph must be walked again (see ESCleanDirtyAIEntity).
    /// </summary>
    public struct ECAIDirty : IComponentData
    {
    }
}
