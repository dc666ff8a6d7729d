/*
 * An IGameEvent payload for a landscape edit: cell count, brush definition, plot, and start and
 * end grid coordinates.
 */
using BELLENO.Core;
using BELLENO.Core.Grid;

namespace JALTETOR.BuildEvents.Build.Landscaping
{
    public class Modified : IGameEvent
    {
        public int CellCount;
        public LandscapeBrushDefinition Brush;
        public FloorAreaInstance Plot;
        public GridCoord Start;
        public GridCoord End;
    }
}
