namespace JALTETOR
{
    /// <summary>
    /// A qualification earned as a certificate; the training lists show these after the others.
    /// </summary>
    public class CertificateQualificationDefinition : QualificationDefinition
    {
    }
}
