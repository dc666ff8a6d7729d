/*
 * An IGameEvent payload carrying just the ManagedEntity held in its Selected field.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;

namespace JALTETOR.BuildEvents.Cursor
{
    public class ToggleGroupSelection : IGameEvent
    {
        public ManagedEntity Selected;
    }
}
