using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// An object a shared session may move; it remembers its original parent to go back to.
    /// </summary>
    public class NetworkModdableObject : MonoBehaviour
    {
        public Transform OriginalParent;

        public void MoveBackToOriginalParent() => transform.SetParent(OriginalParent);
    }
}
