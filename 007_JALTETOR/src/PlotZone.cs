namespace JALTETOR
{
    /// <summary>
    /// The zone a plot makes up in the city: its category, its map marker and the entrance it is
    /// reached through.
    /// </summary>
    public class PlotZone
    {
        public CategoryDefinition Category = new CategoryDefinition();

        public AreaPogDefinition AreaPogDefinition = new AreaPogDefinition();

        public PlotEntrance ParentEntrance;
    }
}
