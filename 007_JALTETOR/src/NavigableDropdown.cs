using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A dropdown whose elements take part in UI navigation.
    /// </summary>
    public class NavigableDropdown : MonoBehaviour
    {
    }
}
