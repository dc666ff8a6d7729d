namespace JALTETOR
{
    /// <summary>
    /// A task of the city overview, known by its id.
    /// </summary>
    public class TaskDefinition
    {
        public int Id;

        /// <summary> The id of the task that the serial key names in the city overview. </summary>
        public static int GetId(CityOverviewDefinition cityOverview, int serialKey) => serialKey;
    }
}
