using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Has no members of its own, so it adds nothing beyond MonoBehaviour.
    /// </summary>
    public class CreditsUIContentElementBase : MonoBehaviour
    {
    }
}
