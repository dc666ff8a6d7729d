/*
 * An IGameEvent payload pairing a plot instance with an EPlotState value.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Plot
{
    public class StateChange : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
        public EPlotState PlotState;
    }
}
