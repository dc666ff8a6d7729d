namespace JALTETOR
{
    /// <summary>
    /// Answers the game's graphs about the running game: which features are on.
    /// </summary>
    public class GameFacilitator
    {
        public static GameFacilitator instance { get; } = new GameFacilitator();

        public bool HasFeatureID(GameFeatureSettings.Feature feature)
        {
            return GameFeatureSettings.IsEnabled(feature);
        }
    }
}
