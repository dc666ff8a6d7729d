namespace JALTETOR
{
    /// <summary>
    /// The system of a zone whose staff clean it.
    /// </summary>
    public class CleaningZoneSystem
    {
    }
}
