namespace JALTETOR
{
    /// <summary>
    /// The activities a game item offers.
    /// </summary>
    public class ActivityContainer
    {
    }
}
