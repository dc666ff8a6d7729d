/*
 * An IGameEvent payload with a single field, Plot, holding a plot instance.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Plot
{
    public class BuildTimeRemainingChange : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
    }
}
