using UnityEngine;

namespace JALTETOR
{
    public class AdvisorUI_Character : MonoBehaviour
    {
    }
}
