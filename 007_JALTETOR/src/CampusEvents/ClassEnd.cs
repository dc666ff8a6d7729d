/*
 * An IGameEvent payload whose only data is one AcademicActivityInstance in Activity.
 */
using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
    public class ClassEnd : IGameEvent
    {
        public AcademicActivityInstance Activity;
    }
}
