using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Takes the player's pointer input on the scene's objects in play; the level editor turns it
    /// off while it drags items.
    /// </summary>
    public class MechanicalBallControlScript : MonoBehaviour
    {
    }
}
