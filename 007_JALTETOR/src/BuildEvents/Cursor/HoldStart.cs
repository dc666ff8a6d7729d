/*
 * An IGameEvent payload naming, through its Selected field, one managed entity.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;

namespace JALTETOR.BuildEvents.Cursor
{
    public class HoldStart : IGameEvent
    {
        public ManagedEntity Selected;
    }
}
