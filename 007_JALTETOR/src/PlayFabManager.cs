namespace JALTETOR
{
    /// <summary>
    /// The online-services session used for data files.
    /// </summary>
    public class PlayFabManager
    {
    }
}
