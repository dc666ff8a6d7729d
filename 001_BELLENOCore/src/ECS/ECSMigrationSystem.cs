using BELLENO.Core.Utils;

namespace BELLENO.Core.ECS
{
    /// <summary>
    /// Game system that stands for the migration of game systems to ECS; registered before the others so they find it.
    /// </summary>
    public class ECSMigrationSystem : MustCallDestroy, IGameSystem
    {
    }
}
