using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// All prop definitions of a level.
    /// </summary>
    public class PropDatabase : DefinitionDatabase<PropDefinition>
    {
    }
}
