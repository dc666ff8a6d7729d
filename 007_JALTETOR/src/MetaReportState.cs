namespace JALTETOR
{
    /// <summary>
    /// The app's state while a level (the meta game) runs.
    /// </summary>
    public class MetaReportState
    {
    }
}
