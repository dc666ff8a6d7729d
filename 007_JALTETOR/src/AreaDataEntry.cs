namespace JALTETOR
{
    /// <summary>
    /// The data of one area that a floor area's visuals are built from.
    /// </summary>
    public class AreaDataEntry
    {
    }
}
