using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Layout settings of a UI element; the width its layout asks for.
    /// </summary>
    public class UI_Modifiers : MonoBehaviour
    {
        public float preferredWidth;
    }
}
