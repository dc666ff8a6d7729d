namespace JALTETOR
{
    /// <summary>
    /// A level goal met by building: a level whose first goal is one counts as a built level.
    /// </summary>
    public class BuildGoal
    {
    }
}
