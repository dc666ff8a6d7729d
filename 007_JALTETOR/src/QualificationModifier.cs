namespace JALTETOR
{
    /// <summary>
    /// Effect of a qualification on a staff member.
    /// </summary>
    public class QualificationModifier
    {
    }
}
