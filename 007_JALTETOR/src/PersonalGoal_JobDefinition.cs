namespace JALTETOR
{
    /// <summary>
    /// Personal goal of a staff job.
    /// </summary>
    public class PersonalGoal_JobDefinition
    {
    }
}
