/*
 * An IGameEvent payload whose only content is the ManagedEntity in its Selected field.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;

namespace JALTETOR.BuildEvents.Cursor
{
    public class Select : IGameEvent
    {
        public ManagedEntity Selected;
    }
}
