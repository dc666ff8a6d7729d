using BELLENO.Core.Utils;

namespace BELLENO.Core.ECS
{
    /// <summary>
    /// Game system set up first by the World so that the systems after it have an ECS context to
    /// attach to.
    /// </summary>
    public class ECSManager : MustCallDestroy, IGameSystem
    {
    }
}
