namespace JALTETOR
{
    /// <summary>
    /// Qualification modifier that raises charisma.
    /// </summary>
    public class QualificationModifier_Charisma : QualificationModifier
    {
    }
}
