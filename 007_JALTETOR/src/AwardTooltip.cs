using UnityEngine;

namespace JALTETOR
{
    public class AwardTooltip : MonoBehaviour
    {
    }
}
