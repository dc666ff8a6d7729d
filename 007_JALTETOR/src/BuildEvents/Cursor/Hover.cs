/*
 * An IGameEvent payload pairing a selected managed entity with a float HoverTime value.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;

namespace JALTETOR.BuildEvents.Cursor
{
    public class Hover : IGameEvent
    {
        public ManagedEntity Selected;

        public float HoverTime;
    }
}
