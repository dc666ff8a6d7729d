using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The club definitions, looked up by ID.
    /// </summary>
    public class ClubDatabase : DefinitionDatabase<ClubDefinition>
    {
    }
}
