using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Receives the animation events of a game item's model.
    /// </summary>
    public class GameItemAnimationEvents : MonoBehaviour
    {
    }
}
