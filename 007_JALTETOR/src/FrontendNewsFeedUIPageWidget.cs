namespace JALTETOR
{
    /// <summary>
    /// The page indicator of the front end news feed.
    /// </summary>
    public class FrontendNewsFeedUIPageWidget : UnityEngine.MonoBehaviour
    {
    }
}
