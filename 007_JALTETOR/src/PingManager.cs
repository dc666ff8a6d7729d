using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Shows pings (attention markers) on menu elements.
    /// </summary>
    public class PingManager : MonoBehaviour
    {
    }
}
