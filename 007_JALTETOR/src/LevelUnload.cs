using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// Sent when the level starts unloading.
    /// </summary>
    public class LevelUnload : IGameEvent
    {
    }
}
