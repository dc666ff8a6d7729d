using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// An inspector page's element that shows the pixel camera's picture on screen.
    /// </summary>
    public class UIImage_PixelToScreen : MonoBehaviour
    {
    }
}
