namespace JALTETOR
{
    /// <summary>
    /// A campus event that is an academic session: the graph and activity it runs, and its period.
    /// </summary>
    public class AcademicEventInstance : CampusEventInstance
    {
        public int Graph;

        public AcademicActivityInstance Activity;

        public int Period;
    }
}
