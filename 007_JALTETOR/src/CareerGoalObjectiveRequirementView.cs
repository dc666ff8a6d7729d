using UnityEngine;

namespace JALTETOR
{
    public class CareerGoalObjectiveRequirementView : MonoBehaviour
    {
    }
}
