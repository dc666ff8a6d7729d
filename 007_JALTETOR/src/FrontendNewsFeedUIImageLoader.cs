using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Loads the images of the front end news feed pages.
    /// </summary>
    public class FrontendNewsFeedUIImageLoader : MonoBehaviour
    {
        /// <summary>
        /// The image of one news feed page.
        /// </summary>
        public interface IImageData
        {
        }
    }
}
