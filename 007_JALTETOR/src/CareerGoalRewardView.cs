using UnityEngine;

namespace JALTETOR
{
    public class CareerGoalRewardView : MonoBehaviour
    {
    }
}
