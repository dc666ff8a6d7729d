using UnityEngine;

namespace JALTETOR
{
    public class AdvisorUI : MonoBehaviour
    {
    }
}
