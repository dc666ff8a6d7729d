using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// All qualification definitions of a level.
    /// </summary>
    public class QualificationDatabase : DefinitionDatabase<QualificationDefinition>
    {
    }
}
