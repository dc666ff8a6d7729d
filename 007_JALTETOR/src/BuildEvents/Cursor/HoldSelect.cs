/*
 * An IGameEvent payload with one field, Selected, holding a managed entity.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;

namespace JALTETOR.BuildEvents.Cursor
{
    public class HoldSelect : IGameEvent
    {
        public ManagedEntity Selected;
    }
}
