namespace JALTETOR
{
    /// <summary>
    /// The item view menu's toggle for moving a profile's baggage; shown only when set.
    /// </summary>
    public class ProFileBaggageTransferToggle
    {
        public bool showProFileBaggageToggle;
    }
}
