/*
 * An IGameEvent payload whose only data is one CursorModePlaceProceduralItem.PlacementMode value.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.GameItem
{
    public class ProceduralModeChanged : IGameEvent
    { 
        public CursorModePlaceProceduralItem.PlacementMode Mode;
    }
}
