using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// All marketing definitions of a level.
    /// </summary>
    public class MarketingDatabase : DefinitionDatabase<MarketingDefinition>
    {
    }
}
