using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The activity definitions, looked up by ID.
    /// </summary>
    public class ActivityDefinitionDatabase : DefinitionDatabase<ActivityDefinition>
    {
    }
}
