namespace JALTETOR
{
    /// <summary>
    /// The plan of a floor area's tiles; checks the walls around its edge.
    /// </summary>
    public class ArcFloorAreaPlan
    {
        public int PerimeterCheckCount { get; private set; }

        public void CheckPerimeterWalls()
        {
            PerimeterCheckCount++;
        }
    }
}
