namespace JALTETOR
{
    /// <summary>
    /// The definition of a route item.
    /// </summary>
    public class GameItemDefinitionRoute : GameItemDefinition
    {
    }
}
