using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Check box that shows whether an objective task is done.
    /// </summary>
    public class ObjectiveTaskCheckBox : MonoBehaviour
    {
        public LevelObjective Objective { get; private set; }

        public void Set(LevelObjective objective)
        {
            Objective = objective;
        }
    }
}
