namespace JALTETOR
{
    /// <summary>
    /// The queue of an educational activity, as an event others may watch in its own period.
    /// </summary>
    public class GraphQueueEducationalActivityInstance : AcademicEventInstance
    {
        public bool IsSpectateable(int period) => period == Period;
    }
}
