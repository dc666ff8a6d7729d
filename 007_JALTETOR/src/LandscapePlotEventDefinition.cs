namespace JALTETOR
{
    /// <summary>
    /// An item placed on a plot that lays a landscaping floor; names the floor entry of the level's
    /// landscaping config.
    /// </summary>
    public class LandscapePlotEventDefinition : GameItemDefinition
    {
        public int _landscapingFloorIndex;
    }
}
