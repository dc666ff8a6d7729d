/*
 * An IGameEvent payload carrying just the FloorAreaPlotInstance held in its Plot field.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Plot
{
    public class Removed : IGameEvent
    {
        public FloorAreaPlotInstance Plot;
    }
}
