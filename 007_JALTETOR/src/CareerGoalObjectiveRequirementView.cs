using UnityEngine;

namespace JALTETOR
{
    public class CareerGoalObjectiveRequirementView : MonoBehaviour
    {
        public void Setup(object arg0, CareerGoalInstance.CareerGoalInstanceObjective arg1, bool arg2, bool arg3) { }
    }
}
