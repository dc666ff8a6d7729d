namespace JALTETOR
{
    /// <summary>
    /// An activity placed on a plot; ActivityDatabase also indexes these by plot cell.
    /// </summary>
    public abstract class PlotActivityInstance : ActivityInstance
    {
    }
}
