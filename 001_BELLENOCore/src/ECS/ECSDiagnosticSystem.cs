using BELLENO.Core.Utils;

namespace BELLENO.Core.ECS
{
    /// <summary>
    /// Game system for ECS diagnostics, added in debug builds only.
    /// </summary>
    public class ECSDiagnosticSystem : MustCallDestroy, IGameSystem
    {
    }
}
