namespace JALTETOR
{
    /// <summary>
    /// Qualification modifier that raises a student's inspiration.
    /// </summary>
    public class QualificationModifier_Inspiration : QualificationModifier
    {
    }
}
