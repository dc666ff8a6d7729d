namespace JALTETOR
{
    /// <summary>
    /// Qualification modifier that gives students extra tuition.
    /// </summary>
    public class QualificationModifier_ExtraTuition : QualificationModifier
    {
    }
}
