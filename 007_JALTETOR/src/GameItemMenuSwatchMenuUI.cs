using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The swatch (colour variant) menu of the item build menu.
    /// </summary>
    public class GameItemMenuSwatchMenuUI : MonoBehaviour
    {
    }
}
