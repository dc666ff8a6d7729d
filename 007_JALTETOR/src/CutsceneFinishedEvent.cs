using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// Sent when a cutscene has finished playing.
    /// </summary>
    public class CutsceneFinishedEvent : IGameEvent
    {
    }
}
