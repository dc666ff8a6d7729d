/*
 * Bundles three LandscapeManager settings, a Mode, a Tool and a Size, into one IGameEvent.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Landscaping
{
    public class ModeChanged : IGameEvent
    {
        public LandscapeManager.Mode Mode;
        public LandscapeManager.Tool Tool;
        public LandscapeManager.Size Size;
    }
}
