namespace JALTETOR
{
    /// <summary>
    /// The service that knows the player's current objective.
    /// </summary>
    public class ObjectiveDataService
    {
        public LevelObjective currentObjective;
    }
}
