namespace JALTETOR
{
    /// <summary>
    /// The running game's direction: the city overview, the level being played, its score and the
    /// saved state of its objective pins.
    /// </summary>
    public class Director
    {
        public static Director Instance { get; } = new Director();

        public CityOverviewDefinition CityOverviewDefinition { get; set; } = new CityOverviewDefinition();

        public Level ActiveLevel { get; set; } = new Level();

        public DirectorScore Score { get; } = new DirectorScore();

        public PinningSaveData PinningSaveData { get; } = new PinningSaveData();
    }
}
