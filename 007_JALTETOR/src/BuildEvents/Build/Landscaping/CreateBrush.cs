/*
 * An IGameEvent payload whose only content is one LandscapeBrush stored in Brush.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Landscaping
{
    public class CreateBrush : IGameEvent
    {
        public LandscapeBrush Brush;
    }
}
