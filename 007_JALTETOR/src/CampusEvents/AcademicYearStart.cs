/*
 * Carries a year number; YearType is a read-only property that always returns EventType.Start.
 */
using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
    public class AcademicYearStart : IGameEvent
    {
        public int Year;

        public AcademicYearEvent.EventType YearType => AcademicYearEvent.EventType.Start;
    }
}
