using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The course definitions, looked up by ID.
    /// </summary>
    public class CoursesDatabase : DefinitionDatabase<CourseDefinition>
    {
    }
}
