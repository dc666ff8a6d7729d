namespace JALTETOR
{
    /// <summary>
    /// The definition of an item that lays a path for characters.
    /// </summary>
    public class GameItemDefinitionCharacterPath : GameItemDefinition
    {
    }
}
