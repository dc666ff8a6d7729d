using UnityEngine;

namespace JALTETOR
{
    public class CareerGoalCompleteUI : MonoBehaviour
    {
    }
}
