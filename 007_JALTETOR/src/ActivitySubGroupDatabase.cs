using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The activity sub-group definitions, looked up by ID.
    /// </summary>
    public class ActivitySubGroupDatabase : DefinitionDatabase<ActivitySubGroupDefinition>
    {
    }
}
