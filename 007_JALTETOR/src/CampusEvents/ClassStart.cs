/*
 * An IGameEvent payload carrying a single AcademicActivityInstance in its Activity field.
 */
using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
    public class ClassStart : IGameEvent
    {
        public AcademicActivityInstance Activity;
    }
}
