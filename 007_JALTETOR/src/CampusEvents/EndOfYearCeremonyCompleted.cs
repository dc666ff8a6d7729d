using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
    /// <summary>
    /// Sent when the end of year ceremony completes; IsNewYear tells whether it opens a new year.
    /// </summary>
    public class EndOfYearCeremonyCompleted : IGameEvent
    {
        public bool IsNewYear;
    }
}
