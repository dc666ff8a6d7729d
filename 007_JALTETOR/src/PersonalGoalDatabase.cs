using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// All personal goal definitions of a level.
    /// </summary>
    public class PersonalGoalDatabase : DefinitionDatabase<PersonalGoalDefinition>
    {
    }
}
