/*
 * An IGameEvent payload whose only content is a FloorAreaInstance held in FloorArea.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class RebuildVisual : IGameEvent
    {
        public FloorAreaInstance FloorArea;
    }
}
