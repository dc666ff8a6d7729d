/*
 * An IGameEvent payload whose only content is one ManagedEntity stored in Selected.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;

namespace JALTETOR.BuildEvents.Cursor
{
    public class DeleteSelect : IGameEvent
    {
        public ManagedEntity Selected;
    }
}
