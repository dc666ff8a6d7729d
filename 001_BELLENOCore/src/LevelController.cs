using UnityEngine;

namespace BELLENO
{
    /// <summary>
    /// The root of a level in a scene; holds the object a shared session may move.
    /// </summary>
    public class LevelController : MonoBehaviour
    {
        public JALTETOR.NetworkModdableObject NetworkModdableObject;
    }
}
