/*
 * An IGameEvent payload carrying one FloorAreaPlotInstance reference in its Plot field.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Plot
{
    public class Added : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
    }
}
