/*
 * An IGameEvent payload carrying one FloorAreaInstance reference in its FloorArea field.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class BlueprintValidDragEnd : IGameEvent
    {
        public FloorAreaInstance FloorArea;
    }
}
