namespace JALTETOR
{
    /// <summary>
    /// The saved flags of the objective pins.
    /// </summary>
    public class PinningSaveData
    {
        /// <summary> Brings the saved pin flags in line with the pins as they stand. </summary>
        public void RefreshBoolPinsFromState()
        {
        }
    }
}
