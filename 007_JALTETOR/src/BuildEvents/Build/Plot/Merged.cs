/*
 * An IGameEvent payload pairing two plot instances, one as MasterPlot and one as OtherPlot.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Plot
{
    public class Merged : IGameEvent
    {
        public FloorAreaPlotInstance MasterPlot;
        public FloorAreaPlotInstance OtherPlot;
    }
}
