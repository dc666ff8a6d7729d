/*
 * Carries a year number; YearType has no setter and always returns EventType.End.
 */
using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
    public class AcademicYearEnd : IGameEvent
    {
        public int Year;

        public AcademicYearEvent.EventType YearType => AcademicYearEvent.EventType.End;
    }
}
