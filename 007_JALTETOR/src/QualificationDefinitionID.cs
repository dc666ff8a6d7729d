namespace JALTETOR
{
    /// <summary>
    /// Refers to a qualification definition by ID.
    /// </summary>
    public class QualificationDefinitionID
    {
    }
}
