using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The lite course definitions, looked up by ID.
    /// </summary>
    public class CoursesLiteDatabase : DefinitionDatabase<CourseLiteDefinition>
    {
    }
}
