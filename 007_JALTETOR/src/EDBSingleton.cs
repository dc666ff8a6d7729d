using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// The game-side singleton the task systems reach their shared services through.
    /// </summary>
    public class EDBSingleton
    {
        public GameEvents GameEvents => GameEvents.Instance;
    }
}
