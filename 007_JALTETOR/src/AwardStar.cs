using UnityEngine;

namespace JALTETOR
{
    public class AwardStar : MonoBehaviour
    {
    }
}
