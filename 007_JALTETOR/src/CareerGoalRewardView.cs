using UnityEngine;

namespace JALTETOR
{
    public class CareerGoalRewardView : MonoBehaviour
    {

        public void Setup(object arg0, bool arg1, bool arg2) { }
    }
}
