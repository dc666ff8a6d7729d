using BELLENO.Core;

namespace JALTETOR.BuildEvents.CursorMode
{
    /// <summary>
    /// Carries both modes so handlers can react to the transition.
    /// </summary>
    public class CursorModeChange : IGameEvent
    {
        public JALTETOR.CursorMode NewMode;
        public JALTETOR.CursorMode OldMode;
    }
}
