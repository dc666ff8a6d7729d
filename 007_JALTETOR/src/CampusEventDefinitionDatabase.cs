using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The campus event definitions, looked up by ID.
    /// </summary>
    public class CampusEventDefinitionDatabase : DefinitionDatabase<CampusEventDefinition>
    {
    }
}
