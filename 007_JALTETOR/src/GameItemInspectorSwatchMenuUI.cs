using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The swatch (colour variant) menu of the game item inspector.
    /// </summary>
    public class GameItemInspectorSwatchMenuUI : MonoBehaviour
    {
    }
}
