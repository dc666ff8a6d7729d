namespace JALTETOR
{
    /// <summary>
    /// The app's state while it reports back on the way from a level to the front end.
    /// </summary>
    public class BeginApplyReportingState
    {
    }
}
