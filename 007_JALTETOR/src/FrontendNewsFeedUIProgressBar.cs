using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The progress bar of the front end news feed, showing how long the current page stays.
    /// </summary>
    public class FrontendNewsFeedUIProgressBar : MonoBehaviour
    {
    }
}
