namespace JALTETOR
{
    /// <summary>
    /// The object asset of a swimming lesson spawner item.
    /// </summary>
    public class GameItemDefinitionSwimmingLessonSpawnerObject : GameItemDefinition.ObjectDefinition
    {
    }
}
