using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The level HUD's loan menu.
    /// </summary>
    public class LoanMenu : MonoBehaviour
    {
    }
}
