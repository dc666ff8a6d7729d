/*
 * An IGameEvent payload pairing an academic activity instance with an int Module value.
 */
using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
    public class ClassAboutToStart : IGameEvent
    {
        public AcademicActivityInstance Activity;

        public int Module;
    }
}
