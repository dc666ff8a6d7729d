/*
 * An IGameEvent payload naming, through its Plot field, one floor area plot instance.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Plot
{
    public class Purchased : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
    }
}
