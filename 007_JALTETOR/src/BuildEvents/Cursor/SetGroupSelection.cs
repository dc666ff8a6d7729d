/*
 * An IGameEvent payload pairing a managed entity with a bSelected flag.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;

namespace JALTETOR.BuildEvents.Cursor
{
    public class SetGroupSelection : IGameEvent
    {
        public ManagedEntity Selected;
        public bool bSelected;
    }
}
