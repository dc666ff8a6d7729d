/*
 * An IGameEvent payload whose only data is the FloorAreaPlotInstance in Plot.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Plot
{
    public class Built : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
    }
}
