namespace JALTETOR
{
    /// <summary>
    /// A plot objective set by a plot event rather than by the scenario; not stored in plot records.
    /// </summary>
    public class PlotEventObjectiveDefinition : ObjectiveDefinition
    {
    }
}
