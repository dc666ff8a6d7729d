using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The visible model of an item; it shows only while enabled.
    /// </summary>
    public class Model : MonoBehaviour
    {
    }
}
