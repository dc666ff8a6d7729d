using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// All research project definitions of a level.
    /// </summary>
    public class ResearchProjectDatabase : DefinitionDatabase<ResearchProjectDefinition>
    {
    }
}
