using UnityEngine;

namespace JALTETOR
{
    public class CursorHoldUI : MonoBehaviour
    {

        /// <summary>
        /// The body is empty, so calling it has no effect.
        /// </summary>
        public void Init() { }
    }
}
