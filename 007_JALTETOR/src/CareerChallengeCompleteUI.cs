using UnityEngine;

namespace JALTETOR
{
    public class CareerChallengeCompleteUI : MonoBehaviour
    {
    }
}
