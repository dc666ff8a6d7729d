using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The instance of a game item's edit visual prefab.
    /// </summary>
    public class GameItemEditVisualInstance : MonoBehaviour
    {
    }
}
