namespace JALTETOR
{
    /// <summary>
    /// Samples the ground height of plots for the camera.
    /// </summary>
    public class PlotHeightSampler
    {
    }
}
